using UnityEngine;

public class GANASSENSUO : MonoBehaviour
{
    int coin;
    // Start is called before the first frame update
    void Start()
    {
        // Winning adds 40 to the score that was read at scene start, then loads the next level.
        coin = PlayerPrefs.GetInt("puntoscojidos");
    }

    void OnMouseDown()
	{


		if (transform.CompareTag("VOLVER"))
		{
            PlayerPrefs.SetInt("puntoscojidos", coin+40);

            Application.LoadLevel("NinjaPlatformerScene3");
			
		}

	}
}
