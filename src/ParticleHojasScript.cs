/*
 * Counts whole seconds with a coroutine and shows hojas1 only while the count is from 6 through
 * 11, then resets it to repeat.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class ParticleHojasScript : MonoBehaviour {

    public int ContarParticle1;

    public GameObject hojas1;
    

    // Use this for initialization
    void Start()
    {
        StartCoroutine(Tiempo());
      

    }

    // Update is called once per frame
    void Update()
    {
        print(ContarParticle1);
        if (ContarParticle1 <= 11 && ContarParticle1 > 5)
        {
            // Reaching 11 resets to 0 yet still activates hojas1 this frame, so it shows for
            // roughly 5 seconds of every 11.
            if (ContarParticle1 == 11)
            {
                ContarParticle1 = 0;
            }
            hojas1.SetActive(true);
        }
        else
        {
            hojas1.SetActive(false);
        }


    }

    IEnumerator Tiempo()
    {
        while (true)
        {
            yield return new WaitForSeconds(1f);
            ContarParticle1 += 1;
        }
    }

}
