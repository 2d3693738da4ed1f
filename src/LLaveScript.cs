using UnityEngine;

public class LLaveScript : MonoBehaviour
{
	public GameObject GamePasillo;

	public AudioSource SonidoLLave;

	private GameObject SND;

	public ParticleSystem Efectollave;

	public GameObject llavesitaparti;

	/// <summary>
	/// Emission is 20 particles per second, capped at 1000 alive.
	/// </summary>
	private void Start()
	{
		this.Efectollave.emissionRate = 20f;
		this.Efectollave.maxParticles = 1000;
	}

	private void Update()
	{
		// These are found again every frame, so the trigger acts on whatever tagged objects
		// currently exist. A hidden object is not found, so the last one found is kept.
		this.GamePasillo = GameObject.FindGameObjectWithTag("GamePasillos") ?? this.GamePasillo;
		this.llavesitaparti = GameObject.FindGameObjectWithTag("llaveparticle") ?? this.llavesitaparti;
		this.SND = GameObject.FindGameObjectWithTag("SND");
		this.SonidoLLave = this.SND.GetComponent<AudioSource>();
	}

	private void OnTriggerEnter2D(Collider2D coll)
	{
		// Picking the key hides the passage blocker and its particle object, then plays the key
		// sound.
		if (coll.gameObject.CompareTag("Player"))
		{
			this.GamePasillo.SetActive(false);
			this.SonidoLLave.Play();
			this.llavesitaparti.SetActive(false);
		}
	}
}
