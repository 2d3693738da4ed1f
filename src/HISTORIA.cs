/*
 * Story screen click handler: the devolserse tag returns to PORTADANINJA, and each of the h1 to h4
 * tags hides H1 and shows H2.
 */
using UnityEngine;

public class HISTORIA : MonoBehaviour
{
    public GameObject H1;
    public GameObject H2;

    void OnMouseDown()
	{


		if (transform.CompareTag("devolserse"))
		{

			Application.LoadLevel("PORTADANINJA");
			
		}

		if (transform.CompareTag("h1"))
		{

			H1.SetActive(false);
			H2.SetActive(true);

		}
		if (transform.CompareTag("h2"))
		{

			H1.SetActive(false);
			H2.SetActive(true);

		}
		if (transform.CompareTag("h3"))
		{

			H1.SetActive(false);
			H2.SetActive(true);

		}
		if (transform.CompareTag("h4"))
		{

			H1.SetActive(false);
			H2.SetActive(true);

		}

	}
}
