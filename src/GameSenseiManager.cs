/*
 * Shows a localized loading caption and, when the shared static flag is set, the loading image,
 * and its button handler leaves for the cover scene. Update keeps choosing the caption from the
 * saved language code and looks up the "BTS" tagged object's AudioSource again each frame.
 * BtnClosetSensei then plays that cached sound before loading "PORTADANINJA".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameSenseiManager : MonoBehaviour
{
	private AudioSource BTSKO_S;

	/// <summary>
	/// Static, so any script can raise it; this class only ever activates the image and never hides
	/// it.
	/// </summary>
	public static bool PuedeSalirImgCargando;

	public GameObject BTSKOGame_S;

	public GameObject IMGCARGANDO;

	public Text txtIMGCARGANDO;

	public string[] Español = new string[1];

	public string[] Ingles = new string[1];

	public string[] Portugues = new string[1];

	private void Start()
	{
		this.Español[0] = "Cargando";
		this.Ingles[0] = "Loading";
		this.Portugues[0] = "Carregamento";
	}

	private void Update()
	{
		if (GameSenseiManager.PuedeSalirImgCargando)
		{
			this.IMGCARGANDO.SetActive(true);
		}
		// Codes are 0 Spanish, 2 English, 1 Portuguese; any other value leaves the caption as it
		// was.
		if (PlayerPrefs.GetInt("leng") == 0)
		{
			this.txtIMGCARGANDO.text = this.Español[0];
		}
		if (PlayerPrefs.GetInt("leng") == 2)
		{
			this.txtIMGCARGANDO.text = this.Ingles[0];
		}
		if (PlayerPrefs.GetInt("leng") == 1)
		{
			this.txtIMGCARGANDO.text = this.Portugues[0];
		}
		// Refreshed every frame so BtnClosetSensei plays whichever "BTS" object exists now.
		this.BTSKOGame_S = GameObject.FindGameObjectWithTag("BTS");
		this.BTSKO_S = this.BTSKOGame_S.GetComponent<AudioSource>();
	}

	public void BtnClosetSensei()
	{
		this.BTSKO_S.Play();
		SceneManager.LoadScene("PORTADANINJA");
		LenguajeScript.DtnrHasIniciadoSN = true;
	}
}
