/*
 * Title-screen buttons that act on pointer press through the EventSystem: jugar loads
 * NinjaPlatformerScene, his loads HISTORIA, and mute and play set the AudioSource AU's mute flag
 * on and off; release does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;



public class PORTADA : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    public AudioSource AU;



    public void OnPointerDown(PointerEventData data)
    {


        if (transform.CompareTag("jugar"))
        {
            Application.LoadLevel("NinjaPlatformerScene");


        }
        if (transform.CompareTag("his"))
        {

            Application.LoadLevel("HISTORIA");

        }
        if (transform.CompareTag("mute"))
        {
            AU.mute = true;

        }
        if (transform.CompareTag("play"))
        {
            AU.mute = false;

        }
    }

    public void OnPointerUp(PointerEventData data)
    {

    }
}
