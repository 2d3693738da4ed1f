/*
 * Checks internet access every five seconds and shares the result and pause state through static
 * flags that other scripts read. Each frame, Update translates the verification panel labels from
 * the language in PlayerPrefs. When a logged-in player goes offline, it shows a warning image,
 * turns off the static flags of SpinaScript and GravedadScript, and freezes time. PuedoJugestiar
 * makes the warning and the automatic sync fire once per connection change. The close and sync
 * buttons lift or set the pause.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManagerImgMsjWifi : MonoBehaviour {

	/// <summary>
	/// When true, Update sets Time.timeScale to 1 each frame.
	/// </summary>
	public static bool ValidarElPausado=true;
	/// <summary>
	/// Starts true and is rewritten by each finished web request in PingGoogle.
	/// </summary>
	public static bool conectado=true;

	AudioSource BTSKO_W;
	public GameObject BTSKOGame_W;
	public Text TextoMsjWIFI;
	public Text[] TextosVerificar;
	/// <summary>
	/// Holds the translated text for a user mismatch. Update only stores it, and no label here
	/// shows it.
	/// </summary>
	public static string textover;
	/// <summary>
	/// Update sets it to 1 when the connection returns after the warning was closed.
	/// </summary>
	public static  int SincronizarAutomatico;
	public GameObject ImgWIFI;
	public GameObject PanelVerificar;
	public static bool VP;
	/// <summary>
	/// While true, Update sets Time.timeScale to 0 each frame. It is checked after VP, so it wins
	/// when both are set.
	/// </summary>
	public static bool VP2;
	/// <summary>
	/// True after the offline warning is closed. It blocks a repeat warning, and reconnecting uses
	/// it up to request one sync.
	/// </summary>
	public static bool PuedoJugestiar;
	/// <summary>
	/// Set to false when there is no session, and nothing here sets it back to true, so connection
	/// handling stops for the rest of the run.
	/// </summary>
	public static bool CuandoEntroEnOmitir=true;
	string[] Español = new string[14];
	string[] Ingles = new string[14];
	string[] Portugues = new string[14];
	void Start () {

		// Starts at once and repeats every 5 seconds. Requests can overlap if one takes longer
		// than that.
		InvokeRepeating ("ComprobarConexion", 0, 5);

		Español [0] = "Tienes una buena conexion a internet para jugar sin problemas.";
		Español [1] = "Se há perdido la conexión por lo tanto no se guardaran tus datos del juego, Hasta restablecer de nuevo la conexión.";
		Español [2] = "Se ha perdido la conexión...";
		Español [3] = "Activa tu conexión para poder continuar";
		Español [4] = "Sincronizar datos";
		Español [5] = "Verificar usuario";
		Español [6] = "Usuario";
		Español [7] = "Contraseña";
		Español [8] = "Verificar";
		Español [9] = "Sincronizar automáticamente";
		Español [10] = "El usuario no coincide";
		Español [11] = "Error al verificar su usuario, elija una de las siguientes opciones";
		Español [12] = "Iniciar sesión con otro usuario";
		Español [13] = "No sincronizar";
		Ingles [0] = "You have a good internet connection to play smoothly.";
		Ingles [1] = "It has lost the connection so your game data is not saved, even restore the connection again.";
		Ingles [2] = "It has lost the connection...";
		Ingles [3] = "Please, Activate your connection to continue";
		Ingles [4] = "Synchronize data";
		Ingles [5] = "Check user";
		Ingles [6] = "User";
		Ingles [7] = "Password";
		Ingles [8] = "Check";
		Ingles [9] = "Automatically synchronize";
		Ingles [10] = "The user does not match";
		Ingles [11] = "Failed to verify the user, choose one of the following options";
		Ingles [12] = "Sign in with another user";
		Ingles [13] = "Do not sync";
		Portugues [0] = "Tenha uma boa conexão de internet para jogar bem.";
		Portugues [1] = "Perdeu a conexão é, portanto, o seu jogo de dados não é salvo, até que novamente redefinir a conexão.";
		Portugues [2] = "Perdeu a conexão...";
		Portugues [3] = "Ative sua conexão para continuar";
		Portugues [4] = "Sincronizar datos";
		Portugues [5] = "Verificação do usuário";
		Portugues [6] = "Do Utilizador";
		Portugues [7] = "Senha";
		Portugues [8] = "Verificação";
		Portugues [9] = "Sincronizar automaticamente";
		Portugues [10] = "O usuário não corresponde";
		Portugues [11] = "Falha ao verificar o usuário, escolha uma das seguintes opções";
		Portugues [12] = "Entrar com outro usuário";
		Portugues [13] = "Não sincronizar";
	}

	void ComprobarConexion()
	{
		StartCoroutine(PingGoogle());
	}

	System.Collections.IEnumerator PingGoogle()
	{
		// Any answer without an error counts as online. A missing page or an unreachable host both
		// set conectado to false.
		WWW www = new WWW("http://www.google.com");                    
		yield return www;
		// WWW reports success with either a null or an empty error, so both cases count as
		// connected.
		if (www.error == string.Empty || www.error == null)
		{
			conectado = true;
		}
		else
		{
			conectado = false;                        
		}
		www.Dispose();
	}
	void Update () {
		// Fills label slots 0 to 5 and 7 to 9 but not slot 6, so TextosVerificar needs at least
		// ten entries.
		if (PlayerPrefs.GetInt("leng")==0) {	
			TextosVerificar[0].text=Español [4];
			TextosVerificar[1].text=Español [5];
			TextosVerificar[2].text=Español [6];
			TextosVerificar[3].text=Español [7];
			TextosVerificar[4].text=Español [8];
			TextosVerificar[5].text=Español [9];
			textover= Español [10];
			TextosVerificar [7].text=Español [11];
			TextosVerificar [8].text=Español [12];
			TextosVerificar [9].text=Español [13];

		}
		if (PlayerPrefs.GetInt("leng")==2) {	
			TextosVerificar[0].text=Ingles [4];
			TextosVerificar[1].text=Ingles [5];
			TextosVerificar[2].text=Ingles [6];
			TextosVerificar[3].text=Ingles [7];
			TextosVerificar[4].text=Ingles [8];
			TextosVerificar[5].text=Ingles [9];
			textover= Ingles [10];
			TextosVerificar [7].text=Ingles [11];
			TextosVerificar [8].text=Ingles [12];
			TextosVerificar [9].text=Ingles [13];
		}
		if (PlayerPrefs.GetInt("leng")==1) {	
			TextosVerificar[0].text=Portugues [4];
			TextosVerificar[1].text=Portugues [5];
			TextosVerificar[2].text=Portugues [6];
			TextosVerificar[3].text=Portugues [7];
			TextosVerificar[4].text=Portugues [8];
			TextosVerificar[5].text=Portugues [9];
			textover= Portugues [10];
			TextosVerificar [7].text=Portugues [11];
			TextosVerificar [8].text=Portugues [12];
			TextosVerificar [9].text=Portugues [13];
		}
		// With no session, the warning is hidden and connection handling is turned off.
		if (string.IsNullOrEmpty (LoginUnity.Session)) {
			ImgWIFI.SetActive (false);
			CuandoEntroEnOmitir = false;
		}
		if (CuandoEntroEnOmitir) {
			if (conectado) {
				// Going back online after a closed warning asks for one automatic sync and clears
				// the flag, so it is not asked again.
				if (PuedoJugestiar) {
					PuedoJugestiar = false;
					SincronizarAutomatico = 1;
				}
			} else {
				// Offline with no closed warning: show the message, stop the other scripts and
				// pause through VP2. This repeats every frame until BTNcloset runs.
				if (PuedoJugestiar == false) {
					ImgWIFI.SetActive (true);
					SpinaScript.capturar = false;
					GravedadScript.Platafor = false;
					if (PlayerPrefs.GetInt("leng")==0) {
						TextoMsjWIFI.text = Español [1];
					}
					if (PlayerPrefs.GetInt("leng")==2) {
						TextoMsjWIFI.text = Ingles [1];
					}
					if (PlayerPrefs.GetInt("leng")==1) {
						TextoMsjWIFI.text = Portugues [1];
					}
					VP2 = true;
				}
			}
		}
		// Searched every frame, and it throws if no object has the "BTS" tag.
		BTSKOGame_W = GameObject.FindGameObjectWithTag ("BTS");
		BTSKO_W = BTSKOGame_W.GetComponent<AudioSource> ();

		if (VP) {
			Time.timeScale = 1;
		}
		if (VP2) {
			Time.timeScale = 0;
		}
	}
	/// <summary>
	/// With a session, saves progress through DataManager before closing. Clearing VP2 stops the
	/// freeze here, but time only resumes once VP or other code sets timeScale back to 1.
	/// </summary>
	public void BTNcloset(){
		if (!string.IsNullOrEmpty (LoginUnity.Session)) {
			DataManager.instance.GuardarPlayerPrefsSinConexion ();
		}
		ImgWIFI.SetActive (false);
		VP2 = false;
		PuedoJugestiar = true;
		SpinaScript.capturar = true;
		GravedadScript.Platafor = true;
	}
	/// <summary>
	/// Opens the verification panel and pauses the game the same way the offline warning does.
	/// </summary>
	public void BtnSincronizar(){
		PanelVerificar.SetActive (true);
		VP2 = true;
		SpinaScript.capturar = false;
		GravedadScript.Platafor = false;
	}
}
