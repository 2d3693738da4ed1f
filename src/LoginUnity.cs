using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The login canvas. BtnLogin checks the typed user and password, asks the server, and on success
/// keeps the session, loads the account and opens the menu canvas.
/// </summary>
public class LoginUnity : MonoBehaviour {
	public static string Session;
	public static string rolUsuario = string.Empty;
	public static int idUsuario;
	public static int ValidadorDelPanelDeNuevaV;
	/// <summary>
	/// The game's server, the selection menu's Ruta taken at login; the requests that follow it, in
	/// later scenes too, go there.
	/// </summary>
	public static string Ruta;

	public InputField txtUsuario, txtContraseña;
	public Text txtMensaje;
	public GameObject Canvas, Canvaslogin;

	/// <summary>
	/// The connection that GameManagerImgMsjWifi checks.
	/// </summary>
	public static bool conectado {
		get { return GameManagerImgMsjWifi.conectado; }
	}

	public void BtnLogin () {
		if (string.IsNullOrEmpty(txtUsuario.text)) {
			txtMensaje.text = LenguajeScript.TXTN;
		} else if (string.IsNullOrEmpty(txtContraseña.text)) {
			txtMensaje.text = LenguajeScript.TXTCONT;
		} else if (!conectado) {
			txtMensaje.text = LenguajeScript.TXTCOMP;
		} else {
			txtMensaje.text = LenguajeScript.TXTC;
			StartCoroutine(Login());
		}
	}

	IEnumerator Login () {
		WWWForm form = new WWWForm();
		form.AddField("usuario", txtUsuario.text);
		form.AddField("clave", txtContraseña.text);
		Ruta = FindObjectOfType<GameSeleccionJuegoScript>().Ruta;
		WWW www = new WWW(Ruta + "login", form);
		yield return www;
		// The server refuses a wrong user or password with 403; any other error means it was not reached.
		if (!string.IsNullOrEmpty(www.error)) {
			txtMensaje.text = www.error.StartsWith("403") ? LenguajeScript.TXTERRONEOS : LenguajeScript.txtImposibleConectarse;
			yield break;
		}
		// The answer is "id|session|role|game version".
		string[] respuesta = www.text.Split('|');
		idUsuario = int.Parse(respuesta[0]);
		Session = respuesta[1];
		rolUsuario = respuesta[2];
		if (!respuesta[3].Equals(Application.version)) {
			ValidadorDelPanelDeNuevaV = 1;
		}
		ConfiguracionScript.UsuLogin = txtUsuario.text;
		// A guest's frames turned the connection watch off; a signed-in player has it again.
		GameManagerImgMsjWifi.CuandoEntroEnOmitir = true;
		DataManager.instance.CargaDeTodito();
		Canvas.SetActive(true);
		Canvaslogin.SetActive(false);
	}
}
