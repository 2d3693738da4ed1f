/*
 * Hides its own mesh so the zone is invisible, then kills the player on contact and, outside the
 * tutorial, takes one point from the shared score.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class KillzoneScript : MonoBehaviour
{
	public MeshRenderer MyMeshrenderer;

	private NinjaMovementScript NinjaScript;

	private void Start()
	{
		if (this.MyMeshrenderer != null)
		{
			this.MyMeshrenderer.enabled = false;
		}
	}

	private void OnTriggerEnter2D(Collider2D col)
	{
		if (col.gameObject.tag == "Player")
		{
			// Because of the > 0 check, a score of 0 stays 0 and is not saved again.
			if (!SceneManager.GetActiveScene().name.Equals("TutorialSeyko") && ConfiguracionScript.puntoscojidos > 0f)
			{
				ConfiguracionScript.puntoscojidos--;
				DataManager.instance.datos[6] = ConfiguracionScript.puntoscojidos.ToString();
			}
			// Found once and cached, so later deaths reuse the same ninja script.
			if (this.NinjaScript == null)
			{
				this.NinjaScript = GameObject.FindGameObjectWithTag("Player").GetComponent<NinjaMovementScript>();
			}
			this.NinjaScript.NinjaDies();
		}
	}
}
