/*
 * Moves a platform right while the player stands in its trigger and back left toward where it
 * started once they leave. The trigger callbacks set the flag that Update reads, and the static
 * Platafor switch pauses this for every platform at once.
 */
using UnityEngine;

public class GravedadScript : MonoBehaviour
{
	public Transform plataforma;

	public static bool Platafor = true;

	public bool ninjaSobrePlataforma;

	public float gravedad;

	public Vector2 posOriginal;

	private void Start()
	{
		this.posOriginal = base.transform.position;
	}

	private void Update()
	{
		if (GravedadScript.Platafor)
		{
			if (this.ninjaSobrePlataforma)
			{
				// One unit per second to the right, independent of frame rate.
				base.transform.Translate(new Vector2(Time.deltaTime, 0f));
			}
			else if (base.transform.position.x > this.posOriginal.x)
			{
				base.transform.Translate(new Vector2(-Time.deltaTime, 0f));
			}
		}
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.CompareTag("Player"))
		{
			this.ninjaSobrePlataforma = true;
		}
	}

	private void OnTriggerExit2D(Collider2D coll)
	{
		if (coll.gameObject.CompareTag("Player"))
		{
			this.ninjaSobrePlataforma = false;
		}
	}
}
