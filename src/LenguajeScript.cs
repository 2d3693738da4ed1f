/*
 * Drives a Unity main menu: it localizes the menu text and routes the menu buttons to scenes and
 * canvases. Start fills three parallel 61-slot string tables for Spanish, English and Portuguese,
 * where each index means the same phrase in every language. It then applies Spanish if the device
 * reports Spanish, and English otherwise. Each Bandera method copies one table into the scene's
 * Text components and into public static strings, and records a language code in PlayerPrefs
 * "leng". The play path runs BTNPlay, an optional confirmation panel, then Startgame, which hides
 * the menu, loads the gameplay scene and resets shared static flags through InitGamePlay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using HS;


/// <summary>
/// Every Text, Button and GameObject reference must be assigned in the inspector. The Bandera
/// methods and Startgame dereference them without null checks, except txtARCADE.
/// </summary>
public class LenguajeScript : MonoBehaviour {
	/// <summary>
	/// BTNPLAY, BTNHISTORIA, BTNCARGARPARTIDA and BTNTIEN are hidden together whenever a scene load
	/// starts, so no second click can be made during the load frame.
	/// </summary>
	public GameObject BTNPLAY,CANVAS,CANVASTIENDA, CanvasHistoria, imgcargando, BTNHISTORIA,
	BTNCARGARPARTIDA,BTNTIEN,PanelConfirmacionNuevaP;
	public AudioSource BTS_L;
	
	public Button BTN1,BTN2,BTN3,BTN4,BTNTUTO,BotonPlay;
	
	/// <summary>
	/// Omitir is set back to true by InitGamePlay. While DtnrHasIniciadoSN is true, Update blanks
	/// txtHASiniciadoSESION every frame. Code in this file only ever sets the flag to true.
	/// </summary>
	public static bool Omitir = true, DtnrHasIniciadoSN=true;
	
	/// <summary>
	/// These statics hold localized messages rather than UI components. Each Bandera method fills
	/// them from table slots 20–24, 26–34, 39 and 55–58, so they keep the last chosen language
	/// until another Bandera call.
	/// </summary>
	public static string TXTC, TXTN, TXTCONT, TXTCOMP, TXTERRONEOS, txtDBLsalto, txtCorrer,
	txtPegarse, txtDTRojos, txtBARRERA, txtDETALLES, txtImposibleConectarse,txtUSUbloqeado,txtUSUinact,
	txtJUEGONOACTIVO,txtRgexitoso,txtyaestasRg,txtErrorRg,txtNoestasrg;
	
	public Text Camino,Lenguaje,Historia,Tienda, TEXTOCARGANDO,
	txtSUPERVIVENCIA, txtARCADE,txtSalirdeljuego,txtDESEASALIR,txtSI,txtNO,
	txtCARGARPARTIDA,txtTUTO,txtSEYKONOESMALO,txtIMGcargando,txtPULSEPLAY,txtBIENVENIDO,
	txtINICIARSESION,txtREGISTARME,txtOLVIDEMICONTRASEÑA,txtOMITIR,txtHASiniciadoSESION,
	txtTienesNuevaP,txtSi,txtNo,txtCREDITOS,txtU1,txtP1,txtTEXTODEMO,txtNUEVAVERSIONJ,txtSeperdiolaCON
	,txtRefrescar, TxtRecordarContraseña;
	/// <summary>
	/// At least ten elements are required, because the Bandera methods write indices 0 through 9. A
	/// shorter array throws IndexOutOfRangeException partway through the language switch, leaving
	/// the buttons disabled.
	/// </summary>
	public Text[] TextosDemo;
	private AndroidJavaClass unity1;
	private AndroidJavaObject currentActivity;
	/// <summary>
	/// All 61 slots, 0 through 60, are assigned in Start. Adding a phrase means enlarging all three
	/// arrays together and filling the new index in each.
	/// </summary>
	string[] Español =new String[61];
	string[] Ingles =new String[61];
	string[] Portugues =new String[61];
	void Start () {
		// Application.systemLanguage.ToString() yields the enum name, such as "Spanish" or
		// "Portuguese". The name is stored here and read back at the end of Start to choose the
		// initial table.
		PlayerPrefs.SetString ("IDIOMA_CEL",(Application.systemLanguage.ToString()));
		
 		// Sets the demo notice from shared data at startup. BtnLenguaje later clears it when the
 		// language picker opens.
 		txtTEXTODEMO.text = DataManager.TextoDEMO;
 
		// Slot meanings are shared across the three tables: 0–19 menu labels, 20–34 login and
		// power descriptions, 35–49 dialogs and demo texts, 50–58 tournament texts, and 59–60 the
		// content-update notice.
		Español [0] = "Camino a La Sabiduría";
		Español [1] = "Lenguaje";
		Español [2] = "Historia";
		Español [3] = "Mi Tienda";
		Español [4] = "Cargando";
		Español [5] = "Iniciar Sesión";
		Español [6] = "Cliente";
		Español [7] = "Salir Del Juego";
		Español [8] = "Desea Salir Del Juego?";
		Español [9] = "Si";
		Español [10] = "No";
		Español [11] = "Cargar Partida";
		Español [12] = "Practicar";
		Español [13] = " \n Seyko Es Un Ninja Destinado A Cumplir La Mision De Convertirse En Sabio. Por Esto, Seyko No Es Violento No Muestra Violencia Para Alcanzar La Sabiduria.";
		Español [14] = "Cargando";
		Español [15] = "Pulse Jugar";
		Español [16] = "Bienvenido";
		Español [17] = "INICIAR SESIÓN";
		Español [18] = "Registrarse";
		Español [19] = "Olvide mi contraseña";
		Español [20] = "Cargando...";
		Español [21] = "Nombre de usuario está vacío";
		Español [22] = "Contraseña está vacía";
		Español [23] = "Comprueba tu conexión a internet...";
		Español [24] = "Usuario o Contraseña erróneos";
		Español [25] = "Demo";
		// Slots 32–34 are written before 26–31. Assignment order within Start has no effect,
		// because nothing reads the tables until Start finishes.
		Español [32] = "Imposible conectarse al servidor.";
		Español [33] = "Su usuario se encuentra bloqueado.";
		Español [34] = "Su usuario se encuentra inactivo.";
		Español [26] = "Te permitirá alcanzar alturas inimaginables.";
		Español [27] = "Te permitirá alcanzar grandes velocidades.";
		Español [28] = "Te dará habilidad para mantenerte  adherido a superficies verticales.";
		Español [29] = "Te permitirá mantener inmovilizados temporalmente a tus enemigos.";
		Español [30] = "Permite ocultarte un tiempo de los obstáculos.";
		Español [31] = "Descripción";
		Español [35] = "Ha ocurrido error durante el juego.";
		Español [36] = "Ya Existe una partida guardada! Estás  Seguro que deseas sobre escribir la partida?.";
		Español [37] = "Si";
		Español [38] = "No";
		Español [39] = "Juego no activo.";
		Español [40] = "Ver créditos.";
		Español [41] = "Usuario...";
		Español [42] = "Contraseña...";
		Español [43] = "Nueva versión disponible, visita Merlin Place para descargarla.";
		Español [44] = "Se ha perdido la conexión...";
		Español [45] = "Refrescar";
		// The two literals are joined into one string, so the demo warning in slot 46 is a single
		// Text value.
		Español [46] = "La DEMO tiene una duración de 20 minutos, no se guardará el progreso "
			+ "ni el puntaje que adquieras durante el juego ¿Confirma que desea jugar la DEMO?";
		Español [47] = "Jugar DEMO";
		Español [48] = "Cancelar";
		Español [49] = "Recordar Contraseña";
		Español [50] = "Ir al torneo";
		Español [51] = "Registrarse al Torneo";
		Español [52] = "Aún no estas registrado para este torneo?";
		Español [53] = "Registrarse";
		Español [54] = "Cancelar";
		Español [55] = "Registro Exitoso";
		Español [56] = "Ya estas registrado en este torneo";
		Español [57] = "Ha ocurrido un error durante el registro.";
		Español [58] = "No está registrado para ingresar a este torneo.";
		Español [59] = "Estamos actualizando el contenido del juego para su mayor satisfacción.";
 		Español [60] = "Actualizar";

		Ingles [0] = "Road to wisdom";
		Ingles [1] = "Language";
		Ingles [2] = "Story";
		Ingles [3] = "My Shop";
		Ingles [4] = "Loading";
		Ingles [5] = "Log in";
		Ingles [6] = "Customer";
		Ingles [7] = "Quit game"; 
		Ingles [8] = "Do you want to quit the game?";
		Ingles [9] = "Yes";
		Ingles [10] = "Not";
		Ingles [11] = "Load Game";
		Ingles [12] = "Practice";
		Ingles [13] = " \n Seyko is a ninja destined to fulfill the mission of becoming wise."+ " Therefore, it is not violent Seyko not show violence to achieve wisdom.";
		Ingles [14] = "Loading";
		Ingles [15] = "Press Play";
		Ingles [16] = "Welcome";
		Ingles [17] = "Log in";
		Ingles [18] = "Sign Up";
		Ingles [19] = "I forgot my password";
		Ingles [20] = "Loading...";
		Ingles [21] = "Username is empty";
		Ingles [22] = "Password is empty";
		Ingles [23] = "Check your internet connection...";
		Ingles [24] = "Username or password is incorrect";
		Ingles [25] = "Demo";
		Ingles [32] = "Unable to connect to server.";
		Ingles [33] = "Its user is locked.";
		Ingles [34] = "Your user is inactive.";
		Ingles [26] = "You will achieve unimaginable heights.";
		Ingles [27] = "You will achieve high speeds.";
		Ingles [28] = "It will give you ability to stay attached to surfaces.";
		Ingles [29] = "Will allow you to keep your enemies temporarily immobilized.";
		Ingles [30] = "Power that will allow you to hide obstacles for a specific time.";
		Ingles [31] = "Description";
		Ingles [35] = "Error occurred during the game.";
		Ingles [36] = "There is already a saved game! Are you sure do you want to overwrite the game?.";
		Ingles [37] = "Yes.";
		Ingles [38] = "Not.";
		Ingles [39] = "The game is Not active.";
		Ingles [40] = "See credits.";
		Ingles [41] = "Username...";
		Ingles [42] = "Password...";
		Ingles [43] = "New version available for download visit Merlin Place.";
		Ingles [44] = "The game has lost the connection...";
		Ingles [45] = "Refresh";
		Ingles [46] = "The demo runs for 20 minutes, no progress or acquire the score for the game is saved you sure you want to play the DEMO?";
		Ingles [47] = "Play DEMO";
		Ingles [48] = "Cancel";
		Ingles [49] = "Remember password";
		Ingles [50] = "Go to the tournament";
		Ingles [51] = "Register Tournament";
		Ingles [52] = "You have not registered for this tournament yet?";
		Ingles [53] = "Check in";
		Ingles [54] = "Cancel";
		Ingles [55] = "Successful registration";
		Ingles [56] = "You are already registered in this tournament";
		Ingles [57] = "An error has occurred during registration.";
		Ingles [58] = "It is not registered to enter this tournament.";
		Ingles [59] = "We are now updating the game content for your greater satisfaction.";
		Ingles [60] = "Update";

		Portugues [0] = "Caminho Para A Sabedoria";
		Portugues [1] = "Língua";
		Portugues [2] = "História";
		Portugues [3] = "Minha loja";
		Portugues [4] = "Carregamento";
		Portugues [5] = "Entrar";
		Portugues [6] = "Cliente";
		Portugues [7] = "Sair do jogo"; 
		Portugues [8] = "Para sair do jogo?";
		Portugues [9] = "Sim";
		Portugues [10] = "Não";
		Portugues [11] = "Carregar Jogo";
		Portugues [12] = "Practicar";
		Portugues [13] = " \n Seyko é um ninja destinados a cumprir a missão de se tornar sábio."+ " Portanto, não é violento Seyko não mostrar violência para alcançar a sabedoria.";
		Portugues [14] = "Carregamento";
		Portugues [15] = "Pressione jogar";
		Portugues [16] = "Bem-vindo";
		Portugues [17] = "Entrar";
		Portugues [18] = "InscreverSe";
		Portugues [19] = "Esqueci minha senha";
		Portugues [20] = "Carregando...";
		Portugues [21] = "Nome de usuário está vazio";
		Portugues [22] = "A senha está vazia";
		Portugues [23] = "Verifique a sua conexão com a internet...";
		Portugues [24] = "Usuário ou errónea senha";
		Portugues [25] = "Demo";
		Portugues [32] = "Não é possível se conectar ao servidor.";
		Portugues [33] = "Seu usuário é bloqueado.";
		Portugues [34] = "Seu usuário está inativo.";
		Portugues [26] = "Lhe permitirá alcançar alturas inimagináveis.";
		Portugues [27] = "Você vai conseguir altas velocidades.";
		Portugues [28] = "Ele lhe dará capacidade de permanecer ligado a superfícies.";
		Portugues [29] = "Irá permitir que você mantenha seus inimigos imobilizado temporariamente.";
		Portugues [30] = "Poder que vai dar tempo para esconder os obstáculos.";
		Portugues [31] = "Descrição";
		Portugues [35] = "Ocorreu um erro durante o jogo.";
		Portugues [36] = "Já existe um jogo salvo! Tem certeza de que deseja substituir o jogo?";
		Portugues [37] = "Sim.";
		Portugues [38] = "Não.";
		Portugues [39] = "Não jogo ativo.";
		Portugues [40] = "Veja créditos.";
		Portugues [41] = "Do Utilizador";
		Portugues [42] = "Senha";
		Portugues [43] = "Nova versão disponível para download a visita Merlin lugar.";
		Portugues [44] = "Perdeu a conexão...";
		Portugues [45] = "Refrescar";
		Portugues [46] = "A demo é executado por 20 minutos, nenhum progresso ou adquirir a pontuação"
		    + " para o jogo é salvo Tem certeza de que quer jogar o demo?";
		Portugues [47] = "Jogar DEMO";
		Portugues [48] = "Cancelar";
		Portugues [49] = "Lembre-se de senha";
		Portugues [50] = "Ir para o torneio";
		Portugues [51] = "Registrar Torneio";
		Portugues [52] = "Você ainda não se cadastrou para este torneio?";
		Portugues [53] = "Registrar";
		Portugues [54] = "Cancelar";
		Portugues [55] = "Registro bem-sucedido";
		Portugues [56] = "Você já está registrado neste torneio";
		Portugues [57] = "Ocorreu um erro durante o registro.";
		Portugues [58] = "Não registrado para entrar neste torneio.";
		Portugues [59] = "Estamos atualizando o conteúdo do jogo para uma maior satisfação.";
		Portugues [60] = "Actualizar";

		// Any system language other than Spanish falls through to English. For example, a device
		// reporting "Portuguese" fails the Equals check and gets BanderaIngles. Portuguese is only
		// reached through the BanderaPortugues button. Both branches also play the click sound at
		// startup.
		if(!PlayerPrefs.GetString ("IDIOMA_CEL").Equals("Spanish")){
		BanderaIngles();
		}else{
		BanderaSpañol();
		}
	}
	
	/// <summary>
	/// Plays the click sound, shows the loading image and hides the four menu buttons before
	/// loading the tournament scene. SceneManager.LoadScene completes on the next frame, so these
	/// visual changes can appear briefly.
	/// </summary>
	public void IrTORNEO(){
		BTS_L.Play();
		imgcargando.SetActive(true);
		BTNPLAY.SetActive(false);
		BTNHISTORIA.SetActive(false);
		BTNCARGARPARTIDA.SetActive(false);
		BTNTIEN.SetActive(false);
		SceneManager.LoadScene("TorneoScene");
	}
	/// <summary>
	/// While the flag is true, any text the Bandera methods put into txtHASiniciadoSESION from slot
	/// 35 is wiped on the next frame.
	/// </summary>
	void Update(){
		if(DtnrHasIniciadoSN){
		txtHASiniciadoSESION.text=String.Empty;
		}
	}
	/// <summary>
	/// Opening the language picker clears the demo notice and disables the five main buttons. They
	/// stay disabled until one of the Bandera methods runs and turns them back on.
	/// </summary>
	public void BtnLenguaje(){
		txtTEXTODEMO.text=String.Empty;
				DtnrHasIniciadoSN=true;
		BTS_L.Play();
		BTN1.interactable=false;
		BTN2.interactable=false;
		BTN3.interactable=false;
		BTN4.interactable=false;
		BTNTUTO.interactable=false;
	}
	
	
	
	/// <summary>
	/// Copies the Spanish table into the UI and static strings by fixed index. The mapping must
	/// stay identical across the three Bandera methods, or one language will show text in the wrong
	/// place.
	/// </summary>
	public void BanderaSpañol(){
		BTS_L.Play();
		Camino.text = Español [0];
		Lenguaje.text = Español [1];
		Historia.text = Español [2];
		Tienda.text = Español [3];
		TEXTOCARGANDO.text = Español [4];
		txtSUPERVIVENCIA.text = Español [5];
		// txtARCADE is the only optional label; when it is unassigned, slot 6 is skipped instead
		// of throwing.
		if(txtARCADE!=null){
		txtARCADE.text= Español [6];
		}
		txtSalirdeljuego.text= Español [7];
		txtDESEASALIR.text= Español [8];
		txtSI.text= Español [9];
		txtNO.text = Español [10];
		txtCARGARPARTIDA.text= Español [11];
		txtTUTO.text= Español [12];
		txtSEYKONOESMALO.text= Español [13];
		txtIMGcargando.text= Español [14];
		txtPULSEPLAY.text= Español [15];
		txtBIENVENIDO.text= Español [16];
		txtINICIARSESION.text= Español [17];
		txtREGISTARME.text= Español [18];
		txtOLVIDEMICONTRASEÑA.text= Español [19];
		TXTC=Español [20];
		TXTN=Español [21];
		TXTCONT=Español [22];
		TXTCOMP=Español [23];
		TXTERRONEOS=Español [24];
		txtOMITIR.text=Español [25];
		txtDBLsalto=Español [26];
		txtCorrer=Español [27];
		txtPegarse=Español [28];
		txtDTRojos=Español [29];
		txtBARRERA=Español [30];
		txtDETALLES=Español [31];
		txtImposibleConectarse=Español [32];
		txtUSUbloqeado=Español [33];
		txtUSUinact=Español [34];
		// Slot 35 goes into the session message label, but Update clears that label every frame
		// while DtnrHasIniciadoSN is true.
		txtHASiniciadoSESION.text=Español [35];
		txtTienesNuevaP.text=Español [36];
		txtSi.text=Español [37];
		txtNo.text=Español [38];
		txtJUEGONOACTIVO=Español [39];
		txtCREDITOS.text=Español [40];
		txtU1.text=Español [41];
		txtP1.text=Español [42];
		txtNUEVAVERSIONJ.text=Español [43];
		txtSeperdiolaCON.text=Español [44];
		txtRefrescar.text=Español [45];
		// TextosDemo 0–2 take slots 46–48 and 3–7 take slots 50–54. Elements 8 and 9 jump to 59
		// and 60, because slots 55–58 go to static strings below instead of Text components.
		TextosDemo [0].text=Español [46];
		TextosDemo [1].text=Español [47];
		TextosDemo [2].text=Español [48];
		TxtRecordarContraseña.text=Español [49];
		
		TextosDemo [3].text=Español [50];
		TextosDemo [4].text=Español [51];
		TextosDemo [5].text=Español [52];
		TextosDemo [6].text=Español [53];
		TextosDemo [7].text=Español [54];
		TextosDemo [8].text=Español [59];
		TextosDemo [9].text=Español [60];
		txtRgexitoso=Español [55];
		txtyaestasRg=Español [56];
		txtErrorRg=Español [57];
		txtNoestasrg=Español [58];
		
	// Language codes written to "leng" are 0 for Spanish, 1 for Portuguese and 2 for English. They
	// are not in table order, so anything reading the key must use this mapping.
	PlayerPrefs.SetInt("leng",0);
		
		// Re-enables the buttons BtnLenguaje disabled, which closes the lock that starts when the
		// picker opens.
		BTN1.interactable=true;
		BTN2.interactable=true;
		BTN3.interactable=true;
		BTN4.interactable=true;
		BTNTUTO.interactable=true;
		
	}
	
	/// <summary>
	/// Follows the same index-to-field mapping as BanderaSpañol, reading from the English table.
	/// </summary>
	public void BanderaIngles(){
		BTS_L.Play();
		Camino.text = Ingles [0];
		Lenguaje.text = Ingles [1];
		Historia.text = Ingles [2];
		Tienda.text = Ingles [3];
		TEXTOCARGANDO.text = Ingles [4];
		txtSUPERVIVENCIA.text = Ingles [5];
		if(txtARCADE!=null){
		txtARCADE.text= Ingles [6];
		}
		txtSalirdeljuego.text= Ingles [7];
		txtDESEASALIR.text= Ingles [8];
		txtSI.text= Ingles [9];
		txtNO.text = Ingles [10];
		txtCARGARPARTIDA.text= Ingles [11];
		txtTUTO.text= Ingles [12];
		txtSEYKONOESMALO.text= Ingles [13];
		txtIMGcargando.text= Ingles [14];
		txtPULSEPLAY.text= Ingles [15];
		txtBIENVENIDO.text= Ingles [16];
		txtINICIARSESION.text= Ingles [17];
		txtREGISTARME.text= Ingles [18];
		txtOLVIDEMICONTRASEÑA.text= Ingles [19];
		TXTC=Ingles [20];
		TXTN=Ingles [21];
		TXTCONT=Ingles [22];
		TXTCOMP=Ingles [23];
		TXTERRONEOS=Ingles [24];
		txtOMITIR.text=Ingles [25];
		txtDBLsalto=Ingles [26];
		txtCorrer=Ingles [27];
		txtPegarse=Ingles [28];
		txtDTRojos=Ingles [29];
		txtBARRERA=Ingles [30];
		txtDETALLES=Ingles [31];
		txtImposibleConectarse=Ingles [32];
		txtUSUbloqeado=Ingles [33];
		txtUSUinact=Ingles [34];
		txtHASiniciadoSESION.text=Ingles [35];
		txtTienesNuevaP.text=Ingles [36];
		txtSi.text=Ingles [37];
		txtNo.text=Ingles [38];
		txtJUEGONOACTIVO=Ingles [39];
		txtCREDITOS.text=Ingles [40];
		txtU1.text=Ingles [41];
		txtP1.text=Ingles [42];
		txtNUEVAVERSIONJ.text=Ingles [43];
		txtSeperdiolaCON.text=Ingles [44];
		txtRefrescar.text=Ingles [45];
		TextosDemo [0].text=Ingles [46];
		TextosDemo [1].text=Ingles [47];
		TextosDemo [2].text=Ingles [48];
		TxtRecordarContraseña.text=Ingles [49];
		
		TextosDemo [3].text=Ingles [50];
		TextosDemo [4].text=Ingles [51];
		TextosDemo [5].text=Ingles [52];
		TextosDemo [6].text=Ingles [53];
		TextosDemo [7].text=Ingles [54];

		TextosDemo [8].text=Ingles [59];
		TextosDemo [9].text=Ingles [60];

		txtRgexitoso=Ingles [55];
		txtyaestasRg=Ingles [56];
		txtErrorRg=Ingles [57];
		txtNoestasrg=Ingles [58];

		// Stores 2 as the English code; see the mapping noted in BanderaSpañol.
		PlayerPrefs.SetInt("leng",2);
		
		
		
		BTN1.interactable=true;
		BTN2.interactable=true;
		BTN3.interactable=true;
		BTN4.interactable=true;
		BTNTUTO.interactable=true;
	}
	
	/// <summary>
	/// Follows the same index-to-field mapping as BanderaSpañol, reading from the Portuguese table.
	/// </summary>
	public void BanderaPortugues(){
		BTS_L.Play();
		Camino.text = Portugues [0];
		Lenguaje.text = Portugues [1];
		Historia.text = Portugues [2];
		Tienda.text = Portugues [3];
		TEXTOCARGANDO.text = Portugues [4];
		txtSUPERVIVENCIA.text = Portugues [5];
		if(txtARCADE!=null){
		txtARCADE.text= Portugues [6];
		}
		txtSalirdeljuego.text= Portugues [7];
		txtDESEASALIR.text= Portugues [8];
		txtSI.text= Portugues [9];
		txtNO.text = Portugues [10];
		txtCARGARPARTIDA.text= Portugues [11];
		txtTUTO.text= Portugues [12];
		txtSEYKONOESMALO.text= Portugues [13];
		txtIMGcargando.text= Portugues [14];
		txtPULSEPLAY.text= Portugues [15];
		txtBIENVENIDO.text= Portugues [16];
		txtINICIARSESION.text= Portugues [17];
		txtREGISTARME.text= Portugues [18];
		txtOLVIDEMICONTRASEÑA.text= Portugues [19];
		TXTC=Portugues [20];
		TXTN=Portugues [21];
		TXTCONT=Portugues [22];
		TXTCOMP=Portugues [23];
		TXTERRONEOS=Portugues [24];
		txtOMITIR.text=Portugues [25];
		txtDBLsalto=Portugues [26];
		txtCorrer=Portugues [27];
		txtPegarse=Portugues [28];
		txtDTRojos=Portugues [29];
		txtBARRERA=Portugues [30];
		txtDETALLES=Portugues [31];
		txtImposibleConectarse=Portugues [32];
		txtUSUbloqeado=Portugues [33];
		txtUSUinact=Portugues [34];
		txtHASiniciadoSESION.text=Portugues [35];
		txtTienesNuevaP.text=Portugues [36];
		txtSi.text=Portugues [37];
		txtNo.text=Portugues [38];
		txtJUEGONOACTIVO=Portugues [39];
		txtCREDITOS.text=Portugues [40];
		txtU1.text=Portugues [41];
		txtP1.text=Portugues [42];
		txtNUEVAVERSIONJ.text=Portugues [43];
		txtSeperdiolaCON.text=Portugues [44];
		txtRefrescar.text=Portugues [45];
		TextosDemo [0].text=Portugues [46];
		TextosDemo [1].text=Portugues [47];
		TextosDemo [2].text=Portugues [48];
		TxtRecordarContraseña.text=Portugues [49];
		
		TextosDemo [3].text=Portugues [50];
		TextosDemo [4].text=Portugues [51];
		TextosDemo [5].text=Portugues [52];
		TextosDemo [6].text=Portugues [53];
		TextosDemo [7].text=Portugues [54];

		TextosDemo [8].text=Portugues [59];
		TextosDemo [9].text=Portugues [60];
		txtRgexitoso=Portugues [55];
		txtyaestasRg=Portugues [56];
		txtErrorRg=Portugues [57];
		txtNoestasrg=Portugues [58];
		
		// Stores 1 as the Portuguese code, which sits between Spanish (0) and English (2).
		PlayerPrefs.SetInt("leng",1);
		
		
		BTN1.interactable=true;
		BTN2.interactable=true;
		BTN3.interactable=true;
		BTN4.interactable=true;
		BTNTUTO.interactable=true;
		
	}
	/// <summary>
	/// Resets static state kept in other scripts before a new run: the five key flags go false, the
	/// loading-image exit flag goes false, and Omitir is restored to true. VP and VP2 are forced to
	/// true and false respectively.
	/// </summary>
	public void InitGamePlay(){
		DtnrHasIniciadoSN=true;
	Llave1Script.VERDAD=false;
	Lave2Script.VERDAD=false;
	Llave3Script.VERDAD=false;
	Llave4Script.VERDAD=false;
	Llave5Script.VERDAD=false;
	GameSenseiManager.PuedeSalirImgCargando=false;
	Omitir=true;
	GameManagerImgMsjWifi.VP=true;
		GameManagerImgMsjWifi.VP2=false;
	}
	/// <summary>
	/// A non-empty LoginUnity.Session counts as logged in. If the logged-in player's datos[5] is
	/// "0", the game starts at once; any other value opens the overwrite-save confirmation panel,
	/// whose text is slot 36. With no session the game still starts, and a toast is also shown.
	/// </summary>
	public void BTNPlay() {
		if (!string.IsNullOrEmpty (LoginUnity.Session)) {
			if (DataManager.instance.datos [5].Equals ("0")) {
				Startgame ();
			} else {
				PanelConfirmacionNuevaP.SetActive (true);
			}
		} else {
			// Startgame only schedules the scene load, so the log and toast calls below still run
			// in this frame.
			Startgame ();
			Debug.LogError ("Oops, no has iniciado sesión");
			// The array passes Spanish, Portuguese and English phrasings, in that order, to
			// HSClass.cambiarIdioma.
			IOSNative.instance.ActivarToasIOS (HSClass.cambiarIdioma (string.Empty, new string[] {
				"para disfrutar de todo nuestro contenido debe iniciar sesión.",
				"Oops, você não iniciou sessão.",
				"To enjoy all our content you must log in."
			}));
		}
	}
	/// <summary>
	/// Starts a new game. It plays the click, hides the confirmation panel and menu buttons, and
	/// shows the loading image. It then schedules the gameplay scene, zeroes both score statics and
	/// resets shared flags, all before the new scene loads on the next frame.
	/// </summary>
	void Startgame(){
		BTS_L.Play();
		PanelConfirmacionNuevaP.SetActive(false);
		imgcargando.SetActive(true);
		BTNPLAY.SetActive(false);
		BTNHISTORIA.SetActive(false);
		BTNCARGARPARTIDA.SetActive(false);
		BTNTIEN.SetActive(false);
		SceneManager.LoadScene("NinjaPlatformerScene3Continuacion");
		ConfiguracionScript.puntoscojidos=0;
		ConfiguracionScript.CargaPuntajeSeyko=0;
		 	InitGamePlay();
		// Only a positive user id is synced. puntoscojidos was zeroed a few lines above, so
		// datos[6] becomes "0" before enviarDatos sends the record.
		if(LoginUnity.idUsuario>0){
			DataManager.instance.datos [6]=ConfiguracionScript.puntoscojidos.ToString();
			DataManager.instance.enviarDatos();
		}		
	}
	/// <summary>
	/// Confirm button of the overwrite panel. Startgame hides the panel itself, so nothing else is
	/// needed here.
	/// </summary>
	public void ConfirmacionNuevaP(){
		Startgame();
	}
	/// <summary>
	/// Cancel only hides the panel and leaves the saved game and menu state untouched.
	/// </summary>
	public void BtnCancelarConfirmacion(){
		BTS_L.Play();
		PanelConfirmacionNuevaP.SetActive(false);
	}
	
	/// <summary>
	/// Swaps the main canvas for the story canvas. Returning is left to whatever controls
	/// CanvasHistoria.
	/// </summary>
	public void BTNHistoria(){
		BTS_L.Play();
		CANVAS.SetActive(false);
		CanvasHistoria.SetActive(true);
	}
	
	/// <summary>
	/// Shows the shop canvas and sets the shop's no-network panel flag. Shop data is loaded only
	/// when LoginUnity.conectado is true; otherwise a debug message is logged and the shop opens
	/// without a reload.
	/// </summary>
	public void BTNTIENDA(){
		BTS_L.Play();
		CANVAS.SetActive(false);
		CANVASTIENDA.SetActive(true);
		GameManagerTiendaScript.PuedeSalirPanelNoNet = true;
		if(LoginUnity.conectado)
		{
				DataManager.instance.CargaDeTodito ();
			}else{
			Debug.Log("NO SE ME CARGO UN TIPO NADA");
			}

	}
	
}
