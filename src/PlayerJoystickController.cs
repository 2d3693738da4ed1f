/*
 * Reads the cross-platform horizontal axis each frame and turns any nonzero value into a press on
 * one ninja direction button and a release of the other.
 */
using UnityEngine;

public class PlayerJoystickController : MonoBehaviour
{

    private NinjaMovementScript Ninja;
    Vector3 Axis = new Vector3(0.5f, 0, 0); // Axis

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {   //Toma los datos del joystick 
        Vector2 inputMove = new Vector2(
      UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Horizontal"),
      UnitySampleAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxis("Vertical"));

        if (Ninja == null)
        {
            Ninja = FindObjectOfType<NinjaMovementScript>();
        }

        // At exactly zero neither branch runs, so whichever button was last pressed stays held.
        if (inputMove.x > 0)
        {
            Ninja.Button_Right_press();
            Ninja.Button_Left_release();
            print("DERECHA");
        }
        if (inputMove.x < 0)
        {
            Ninja.Button_Left_press();
            Ninja.Button_Right_release();
            print("ISQUIERDA");
        }

        Ninja = FindObjectOfType<NinjaMovementScript>();
    }
}
