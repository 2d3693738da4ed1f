/*
 * Animates a three-dot loading indicator: seconds accumulate in Velocidad, each whole second moves
 * the visible dot along, and three seconds wraps back to the first.
 */
using UnityEngine;
using UnityEngine.UI;

public class CargandoScript : MonoBehaviour
{
    public Text punto1;
    public Text punto2;
    public Text punto3;
    public float Velocidad;


    // Update is called once per frame
    void Update()
    {
        //si velocidad es mayor a 1 activa el texto 2
        Velocidad += Time.deltaTime;

        if (Velocidad >= 1)
        {
            punto1.enabled = false;
            punto2.enabled = true;
        }

        if (Velocidad >= 2)
        {
            punto2.enabled = false;
            punto3.enabled = true;
        }

        if (Velocidad >= 3)
        {
            punto3.enabled = false;
            punto1.enabled = true;
            Velocidad = 0;
        }

        // True after the reset above, or if Velocidad starts at or below zero, so that frame's
        // time is added back rather than lost.
        if (Velocidad <= 0)
        {
            Velocidad += Time.deltaTime;
        }
    }
}
