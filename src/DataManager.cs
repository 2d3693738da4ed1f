using System.Collections;
using UnityEngine;

/// <summary>
/// Persistent singleton that keeps the signed-in player's record and stores it, with the coins, on
/// the server.
/// </summary>
public class DataManager : MonoBehaviour {
	/// <summary>
	/// The record: 0 double jump, 1 run, 2 wall stick, 3 power count, 4 barrier count, 5 saved scene
	/// or "0", 6 points.
	/// </summary>
	public string[] datos = { "0", "0", "0", "0", "0", "0", "0" };
	public static string TextoDEMO;

	private static DataManager _instance;

	public static DataManager instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<DataManager>();
			}
			return _instance;
		}
	}

	private void Awake () {
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad(this);
		} else if (this != _instance) {
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// A reconnect sets SincronizarAutomatico to 1: the record kept offline is sent once.
	/// </summary>
	void Update () {
		if (GameManagerImgMsjWifi.SincronizarAutomatico == 1) {
			GameManagerImgMsjWifi.SincronizarAutomatico = 0;
			Pedir("datos", "datos", PlayerPrefs.GetString("datos"));
		}
	}

	/// <summary>
	/// Sends a request for the signed-in player; campos are name and value pairs.
	/// </summary>
	public WWW Pedir (string accion, params string[] campos) {
		WWWForm form = new WWWForm();
		form.AddField("id", LoginUnity.idUsuario.ToString());
		form.AddField("sesion", LoginUnity.Session);
		for (int i = 0; i < campos.Length; i += 2) {
			form.AddField(campos[i], campos[i + 1]);
		}
		return new WWW(LoginUnity.Ruta + accion, form);
	}

	public void enviarDatos () {
		Pedir("datos", "datos", string.Join(",", datos));
	}

	public void registroMonedas (int monedas) {
		Pedir("monedas", "monedas", monedas.ToString());
	}

	public void GuardarPlayerPrefsSinConexion () {
		PlayerPrefs.SetString("datos", string.Join(",", datos));
	}

	public void CargaDeTodito () {
		StartCoroutine(Cargar());
	}

	/// <summary>
	/// The answer is "record|coins"; the record fills the shop's and the game's statics.
	/// </summary>
	IEnumerator Cargar () {
		WWW www = Pedir("cargar");
		yield return www;
		if (!string.IsNullOrEmpty(www.error)) {
			Debug.LogError("No se cargaron los datos: " + www.error);
			yield break;
		}
		string[] respuesta = www.text.Split('|');
		datos = respuesta[0].Split(',');
		GameManagerTiendaScript.NIN2 = float.Parse(datos[0]);
		GameManagerTiendaScript.NIN3 = float.Parse(datos[1]);
		GameManagerTiendaScript.NIN4 = float.Parse(datos[2]);
		ConfiguracionScript.PODER = int.Parse(datos[3]);
		GameManagerTiendaScript.Contador1 = ConfiguracionScript.PODER;
		ConfiguracionScript.BaRRERA = int.Parse(datos[4]);
		GameManagerTiendaScript.Contador2 = ConfiguracionScript.BaRRERA;
		ConfiguracionScript.puntoscojidos = float.Parse(datos[6]);
		GameManagerTiendaScript.DINERO = int.Parse(respuesta[1]);
	}
}
