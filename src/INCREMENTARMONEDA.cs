/*
 * Collects coins this object touches by playing a shared sound, adding to the shared score, saving
 * it into slot 6 of the data store and destroying the coin. Update looks up the "AudioCollectible"
 * source again every frame, so the trigger uses whichever one exists now.
 */
using System;
using UnityEngine;

public class INCREMENTARMONEDA : MonoBehaviour
{
	public AudioSource AudioCollectible;

	private GameObject COLECT;

	private void Update()
	{
		this.COLECT = GameObject.FindGameObjectWithTag("AudioCollectible");
		this.AudioCollectible = this.COLECT.GetComponent<AudioSource>();
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.CompareTag("moneda"))
		{
			this.AudioCollectible.Play();
			// For example, a score of 7 becomes 10 after a "moneda" coin, or 17 after a "moneda2"
			// coin.
			ConfiguracionScript.puntoscojidos += 3f;
			// Stored as text, so the float's ToString form is what slot 6 holds.
			DataManager.instance.datos[6] = ConfiguracionScript.puntoscojidos.ToString();
			UnityEngine.Object.Destroy(coll.gameObject);
		}
		if (coll.gameObject.CompareTag("moneda2"))
		{
			this.AudioCollectible.Play();
			ConfiguracionScript.puntoscojidos += 10f;
			DataManager.instance.datos[6] = ConfiguracionScript.puntoscojidos.ToString();
			UnityEngine.Object.Destroy(coll.gameObject);
		}
	}
}
