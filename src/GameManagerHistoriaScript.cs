/*
 * Shows a five-page story in the language chosen in PlayerPrefs, with page buttons, canvas
 * switches and avatar choice. Start fills one array per language and moves the page counter onto
 * page 1. Each frame, Update reads the saved avatar and language, keeps the counter between 1 and
 * 5, and writes the matching page into the text field. The button methods only play a click, move
 * the counter or swap canvases, and the next Update shows the result.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameManagerHistoriaScript : MonoBehaviour {
	/////////// Seccion Historia
	public AudioSource BTS_H;
	public GameObject CanvasHistoria;
	public GameObject canvas;
	public GameObject CanvasSeleccion;
	public GameObject CanvasCreditos;
	/// <summary>
	/// Page number, shown as array index contador - 1 and kept from 1 to 5 by Update. Its starting
	/// value comes from the Inspector.
	/// </summary>
	public int contador;
	public Text texto;
	/// <summary>
	/// Indexed by the "Avatar" PlayerPrefs value, so that value must stay within this list's range.
	/// </summary>
	public List<Sprite> Avatar;
	public Image avatar;
	/// <summary>
	/// Each language array holds one string per page, so five entries match the five-page limit in
	/// Update.
	/// </summary>
	string[] Español = new string[5];
	string[] Ingles = new string[5];
	string[] Portugues = new string[5];
	void Start () {
		// With the default value of 0 this moves the counter to 1, the first page. Update clamps
		// any other Inspector value into range.
		contador = contador +1;
		// Script del texto de la historia
		Español[0] = "La historia de Seyko, es la de un joven guerrero Ninja que desea romper la maldición de un círculo vicioso como en el que caemos muchas personas.";
		Español[1] = "Durante mucho tiempo a sufrido por superarse anímica y mentalmente y ha tomado la determinación de poner a prueba sus límites y vencer los obstáculos para convertirse en un guerrero Ninja de elite.";
		Español[2] = "Para alcanzar sus objetivos, Seyko debe sobreponerse a diferentes retos que le permitirán desarrollar habilidades y adquirir conocimientos a través de las pruebas y frustraciones.";
		Español[3] = "Después de superar la prueba final de su adiestramiento; el joven guerrero es elogiado por su valentía y espíritu de lucha por parte de un gran sabio maestro Ninja y lo prepara para las grandes aventuras que esta por vivir.";
		Español[4] = "Seyko compartirá contigo toda la valiosa información que necesitas para tu crecimiento y superación personal. Ahora tu reto, si eres lo suficientemente decidido y valiente es acompañar a Seyko hasta el final del juego para que te conviertas en el más sabio guerrero Ninja.";
		Ingles[0] = "Seyko's history is that of a young warrior Ninja you want to break the curse of a vicious circle in which as many people fall.";
		Ingles[1] = "For a long time suffered from mental and mentally overcome and has taken the decision to test their limits and overcome obstacles to become a Ninja warrior elite.";
		Ingles[2] = "To achieve its objectives, Seyko must overcome different challenges that help you develop skills and acquire knowledge through the trials and frustrations.";
		Ingles[3] = "After passing the final test of their training; the young warrior is praised for his bravery and fighting spirit by a great sage and teacher Ninja prepares for the great adventure that is about to live.";
		Ingles[4] = "Seyko; will share with you all the valuable information you need for your growth and improvement. Now your challenge, if you are brave enough and decided to accompany Seyko is until the end of the game so that you become the wisest Ninja warrior.";
		Portugues[0] = "A história da Seyko é o de um jovem guerreiro Ninja você quer quebrar a maldição de um círculo vicioso em que tantas pessoas caem.";
		Portugues[1] = "Durante muito tempo sofria de mental e mentalmente superar e tomou a decisão de testar seus limites e superar os obstáculos para se tornar um guerreiro de elite Ninja.";
		Portugues[2] = "Para alcançar seus objetivos, Seyko deve superar desafios diferentes que ajudam a desenvolver habilidades e adquirir conhecimentos através das provações e frustrações.";
		Portugues[3] = "Depois de passar o teste final de seu treinamento; o jovem guerreiro é elogiado por sua coragem e espírito de luta por um grande sábio e mestre Ninja prepara para a grande aventura que está prestes a viver.";
		Portugues[4] = "Seyko; vou compartilhar com vocês todas as informações valiosas que você precisa para seu crescimento e aperfeiçoamento. Agora seu desafio, se você for corajoso o suficiente e decidiu acompanhar Seyko é até o final do jogo para que você se tornar o mais sábio guerreiro Ninja.";
	}
	
	void Update () {
		// Runs every frame, so an avatar saved elsewhere shows here. A stored value outside the
		// list throws.
		avatar.sprite = Avatar [PlayerPrefs.GetInt ("Avatar")];
		//Limitar paginas
		if (contador >= 5) {
			contador = 5;
		}
		if (contador <= 1) {
			contador = 1;
		}
		//Idiomas
		if (PlayerPrefs.GetInt("leng")==0) {	
			
			if (contador == 1) {
				texto.text = Español [0];
			}
			if (contador == 2) {
				texto.text = Español [1];
			}
			if (contador == 3) {
				texto.text = Español [2];
			}
			if (contador == 4) {
				texto.text = Español [3];
			}
			if (contador == 5) {
				texto.text = Español [4];
			}
		}
		if (PlayerPrefs.GetInt("leng")==2) {	
			
			if (contador == 1) {
				texto.text = Ingles [0];
			}
			if (contador == 2) {
				texto.text = Ingles [1];
			}
			if (contador == 3) {
				texto.text = Ingles [2];
			}
			if (contador == 4) {
				texto.text = Ingles [3];
			}
			if (contador == 5) {
				texto.text = Ingles [4];
			}
		}

		if (PlayerPrefs.GetInt("leng")==1) {	
			
			if (contador == 1) {
				texto.text = Portugues [0];
			}
			if (contador == 2) {
				texto.text = Portugues [1];
			}
			if (contador == 3) {
				texto.text = Portugues [2];
			}
			if (contador == 4) {
				texto.text = Portugues [3];
			}
			if (contador == 5) {
				texto.text = Portugues [4];
			}
		}

	}

	/// <summary>
	/// Only moves the counter. The clamp and the new text come on the next Update.
	/// </summary>
	public void BTNDerecha(){
		BTS_H.Play ();
		contador = contador + 1;
	}
	public void BTNIsquierda(){
		BTS_H.Play ();
		contador =  contador - 1;
	}
	/// <summary>
	/// Hides the story canvas and shows the one assigned to canvas.
	/// </summary>
	public void BTNcerrar(){
		BTS_H.Play ();
		CanvasHistoria.SetActive (false);
		canvas.SetActive (true);
	}
	public void BTNCreditos(){
		BTS_H.Play ();
		CanvasSeleccion.SetActive (false);
		CanvasCreditos.SetActive (true);
	}

	/// <summary>
	/// Saves the choice so that Update keeps showing it later, and also sets the sprite at once.
	/// Conter must be a valid index into Avatar.
	/// </summary>
	public void AsignamentAvatar(int Conter){
		PlayerPrefs.SetInt ("Avatar", Conter);
		avatar.sprite= Avatar [Conter];
	}
    /// <summary>
    /// Opens the given address with Application.OpenURL.
    /// </summary>
    public void UrlSolrenia(string url) {
        Application.OpenURL(url);
    }

}
