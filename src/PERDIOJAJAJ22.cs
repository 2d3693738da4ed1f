using UnityEngine;

public class PERDIOJAJAJ22 : MonoBehaviour
{
    int coin;
    // Start is called before the first frame update
    void Start()
    {
        coin = PlayerPrefs.GetInt("puntoscojidos");
    }

    void OnMouseDown()
	{


		if (transform.CompareTag("perdio2"))
		{
            // coin - coin is always 0, so losing wipes the saved score before the level reloads.
            PlayerPrefs.SetInt("puntoscojidos", coin-coin);

            Application.LoadLevel("NinjaPlatformerScene3");
			
		}
		

	}
}
