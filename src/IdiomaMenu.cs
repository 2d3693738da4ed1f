/*
 * Fills the menu and pause labels with Spanish or English text based on the device language. Start
 * records the system language in PlayerPrefs and fills the three string tables. Update then
 * rewrites every label every frame from one table, so a change to the stored language shows on the
 * next frame. The quote in Mensaje is chosen by the scene's build index.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class IdiomaMenu : MonoBehaviour
{
	public Text Sabiduria;

	public Text Total;

	public Text Mensaje;

	public Text T1;

	public Text T2;

	public Text T3;

	public Text T4;

	public Text T5;

	public Text T6;

	public Text TxAsset;

	public Text txtPguardada;

	public Text txtDeseaGuardarP;

	public Text txtGuardarPartida;

	public Text txtNIVELJUEGO;

	public int NumeroDeEscena;

	private string[] Español = new string[25];

	private string[] Ingles = new string[25];

	private string[] Portugues = new string[25];

	/// <summary>
	/// Runs once per scene load; everything Update reads is prepared here.
	/// </summary>
	private void Start()
	{
		// Stored as the enum name, such as "Spanish", which Update compares against.
		PlayerPrefs.SetString("IDIOMA_CEL", Application.systemLanguage.ToString());
		// A value of 1 hides the save-game button text for this scene.
		if (PlayerPrefs.GetInt("GuardarInvalidado") == 1)
		{
			this.txtGuardarPartida.enabled = false;
		}
		// Offset by one when used as a quote index, so build index 3 shows entry 2, the first
		// quote.
		this.NumeroDeEscena = SceneManager.GetActiveScene().buildIndex;
		// Tables share indexes: 0 to 1 headings, 2 to 7 quotes, 8 to 14 pause and option labels,
		// 20 to 24 save and level texts; Update reads the same indexes from both tables it uses.
		this.Español[0] = "Sabiduría";
		this.Español[1] = "Total";
		this.Español[2] = "Un Tigre no pierde el Sueño por la Opinión de las Ovejas  (Anónimo)";
		this.Español[3] = "Ir juntos es comenzar. Mantenerse juntos es progresar. Trabajar juntos es triunfar (Henry Ford)";
		this.Español[4] = "Los grandes logros nacen de grandes sacrificios, y nunca son fruto del egoísmo (Napoleon Hill)";
		this.Español[5] = "El mayor error que una persona puede cometer es tener miedo de cometer un error.(Elbert Hubbard)";
		this.Español[6] = "Quien quiere hacer algo encuentra un medio, quien no quiere hacer nada encuentra una excusa (Proverbio Árabe)";
		this.Español[7] = "El mejor placer en la vida es hacer las cosas que la gente dice que no podemos hacer(Walter Bagehot)";
		this.Español[8] = "Pausa";
		this.Español[9] = "Continuar";
		this.Español[10] = "Opción";
		this.Español[11] = "Salir";
		this.Español[12] = "Audio";
		this.Español[13] = "Sonido";
		this.Español[14] = "Cargando";
		this.Español[20] = "Mis Ninjas";
		this.Español[21] = "Partida guardada con éxito!";
		this.Español[22] = "Ya Existe una partida guardada! Estas Seguro que deseas sobreescribir la partida?";
		this.Español[23] = "Guardar Partida";
		this.Español[24] = "Nivel";
		this.Ingles[0] = "Wisdom";
		this.Ingles[1] = "Total";
		this.Ingles[2] = "A tiger does not lose sleep over the opinion of the Sheep (Anonymous)";
		this.Ingles[3] = "Go together is started. Keep together is progress. Work together is success (Henry Ford)";
		this.Ingles[4] = "the Great achievements born from the great sacrifice, and they are never the result of selfishness (Napoleon Hill)";
		this.Ingles[5] = "The greatest mistake you can make in life is to be continually fearing you will make one. (Elbert Hubbard)";
		this.Ingles[6] = "Who wants to do something finds a way, who do not want to do anything finds an excuse (Arabic proverb)";
		this.Ingles[7] = "The greatest pleasure in life is doing what people say you cannot do (Walter Bagehot)";
		this.Ingles[8] = "Pause";
		this.Ingles[9] = "Continue";
		this.Ingles[10] = "Option";
		this.Ingles[11] = "Exit";
		this.Ingles[12] = "Audio";
		this.Ingles[13] = "Sound";
		this.Ingles[14] = "Loading";
		this.Ingles[20] = "My Ninjas";
		this.Ingles[21] = "Successfully saved game!";
		this.Ingles[22] = "There is already a saved game! Are you sure do you want to overwrite the game?";
		this.Ingles[23] = "Save Game";
		this.Ingles[24] = "Level";
		this.Portugues[0] = "Sabedoria";
		this.Portugues[1] = "Total";
		this.Portugues[2] = "Um tigre não perde o sono pelo Parecer do Sheep (Anônimo)";
		this.Portugues[3] = "Vão juntos é iniciado. Manter juntos é um progresso. Trabalhar em conjunto é sucesso (Henry Ford)";
		this.Portugues[4] = "Grandes realizações são nascidos de grande sacrifício, e nunca são o resultado do egoísmo (Napoleon Hill)";
		this.Portugues[5] = "O maior erro que uma pessoa pode fazer é ter medo de cometer um erro. (Elbert Hubbard)";
		this.Portugues[6] = "Quem quer fazer algo encontra um caminho, que não quer fazer nada encontra uma desculpa (provérbio árabe)";
		this.Portugues[7] = "O melhor prazer da vida é fazer coisas que as pessoas dizem que não podemos fazer (Walter Bagehot)";
		this.Portugues[8] = "Pausa";
		this.Portugues[9] = "Continuar";
		this.Portugues[10] = "Opção";
		this.Portugues[11] = "Salir";
		this.Portugues[12] = "Auditivo";
		this.Portugues[13] = "Som";
		this.Portugues[14] = "Carregamento";
		this.Portugues[20] = "Meus Ninjas";
		this.Portugues[21] = "Salvo com sucesso jogo!";
		this.Portugues[22] = "Já existe um jogo salvo! Tem certeza de que deseja substituir o jogo?";
		this.Portugues[23] = "Salvar jogo";
		this.Portugues[24] = "Nível";
		// Sets a Spanish quote before the first Update; Update then rewrites it in the chosen
		// language.
		this.Mensaje.text = this.Español[this.NumeroDeEscena - 1];
	}

	private void Update()
	{
		// Any device language other than Spanish, Portuguese included, gets the English table.
		if (!PlayerPrefs.GetString("IDIOMA_CEL").Equals("Spanish"))
		{
			this.Sabiduria.text = this.Ingles[0];
			this.Total.text = this.Ingles[1];
			// Indexes 2 to 7 hold the quotes, so this assumes a scene build index from 3 to 8.
			this.Mensaje.text = this.Ingles[this.NumeroDeEscena - 1];
			this.T1.text = this.Ingles[8];
			this.T2.text = this.Ingles[9];
			this.T3.text = this.Ingles[10];
			this.T4.text = this.Ingles[11];
			this.T5.text = this.Ingles[12];
			this.T6.text = this.Ingles[13];
			this.TxAsset.text = this.Ingles[20];
			this.txtPguardada.text = this.Ingles[21];
			this.txtDeseaGuardarP.text = this.Ingles[22];
			this.txtGuardarPartida.text = this.Ingles[23];
			this.txtNIVELJUEGO.text = this.Ingles[24];
		}
		else
		{
			this.Sabiduria.text = this.Español[0];
			this.Total.text = this.Español[1];
			this.Mensaje.text = this.Español[this.NumeroDeEscena - 1];
			this.T1.text = this.Español[8];
			this.T2.text = this.Español[9];
			this.T3.text = this.Español[10];
			this.T4.text = this.Español[11];
			this.T5.text = this.Español[12];
			this.T6.text = this.Español[13];
			this.TxAsset.text = this.Español[20];
			this.txtPguardada.text = this.Español[21];
			this.txtDeseaGuardarP.text = this.Español[22];
			this.txtGuardarPartida.text = this.Español[23];
			this.txtNIVELJUEGO.text = this.Español[24];
		}
	}
}
