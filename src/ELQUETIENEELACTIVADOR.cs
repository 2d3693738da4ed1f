/*
 * When a Player-tagged collider enters this 2D trigger, activador and LLAVE are both switched on.
 */
using UnityEngine;

public class ELQUETIENEELACTIVADOR : MonoBehaviour
{
    public GameObject activador;
	public GameObject LLAVE;

    void OnTriggerEnter2D(Collider2D coll)
    {
    if (coll.gameObject.tag == "Player")
		{
			activador.SetActive(true);
			LLAVE.SetActive(true);
		}
	}
}
