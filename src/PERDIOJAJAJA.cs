using UnityEngine;

public class PERDIOJAJAJA : MonoBehaviour
{
    int coin;
    // Start is called before the first frame update
    void Start()
    {
        coin = PlayerPrefs.GetInt("puntoscojidos");
    }

    void OnMouseDown()
	{


		// Losing here resets the saved score to 0 and reloads NinjaPlatformerScene2.
		if (transform.CompareTag("perdio"))
		{
            PlayerPrefs.SetInt("puntoscojidos", coin - coin);
            Application.LoadLevel("NinjaPlatformerScene2");
			
		}
		

	}
}
