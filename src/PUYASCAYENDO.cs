/*
 * Hazard trigger that destroys itself on touching a "PISO2" collider. On touching the player it
 * lowers the shared point count by one if positive, mirrors it into DataManager slot 6, and calls
 * NinjaDies.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PUYASCAYENDO : MonoBehaviour {

	NinjaMovementScript NinjaScript;

	void OnTriggerEnter2D(Collider2D coll) 
	{

		if (coll.gameObject.tag == "PISO2")
			{
			Choqueconmisil(coll);
			}
		
		if (coll.gameObject.tag == "Player") 
			{
			if(ConfiguracionScript.puntoscojidos > 0f)
				{
				ConfiguracionScript.puntoscojidos --;
				DataManager.instance.datos[6] = ConfiguracionScript.puntoscojidos.ToString();
				}

			// The player's movement script is looked up once and cached.
			if (NinjaScript == null) 
				{
					NinjaScript = GameObject.FindGameObjectWithTag ("Player").GetComponent<NinjaMovementScript> ();
				}
			NinjaScript.NinjaDies ();
			}
	}

	void Choqueconmisil (Collider2D colisionCONMISIL) 
	{
		//Destruye este objeto al chocar
		Destroy(this.gameObject);
	}
}
