/*
 * Draws four stacked question buttons with IMGUI while paused is true. Clicking any of them
 * restores Time.timeScale to 1 and reloads the current scene. OnGUI calls all four on every GUI
 * event, so they appear together, each 30% of screen width and 10% of its height, with the left
 * edge at 35% of the width.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Preguntas : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public bool paused;

	void OnGUI()
	{
		Pregunta1();
		Pregunta2();
		Pregunta3();
		Pregunta4();
	}
	
	void Pregunta1()
	{
		if (paused == true)
		{
			// Questions sit 10% of screen height apart, with Pregunta1 lowest at 40% and Pregunta4
			// highest at 10%; on a 1080-pixel screen this one starts at y=432.
			Rect buttonPos = new Rect(Screen.width * .35f, Screen.height * 0.4f, Screen.width * 0.3f, Screen.height * 0.1f);
			if(GUI.Button(buttonPos, "¿Como estas?"))
			{
				// The time scale is reset before reloading so the reloaded scene runs at normal
				// speed.
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
	void Pregunta2()
	{
		if (paused == true)
		{
			Rect buttonPos = new Rect(Screen.width * .35f, Screen.height * 0.3f, Screen.width * 0.3f, Screen.height * 0.1f);
			if(GUI.Button(buttonPos, "¿Hola mundo?"))
			{
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
	void Pregunta3()
	{
		if (paused == true)
		{
			Rect buttonPos = new Rect(Screen.width * .35f, Screen.height * 0.2f, Screen.width * 0.3f, Screen.height * 0.1f);
			if(GUI.Button(buttonPos, "¿Que dia es hoy?"))
			{
				Time.timeScale = 1;
				
				// Reloading by build index brings back the same active scene that Pregunta1 and
				// Pregunta2 reload by name.
				SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
			}
		}
	}
	void Pregunta4()
	{
		if (paused == true)
		{
			Rect buttonPos = new Rect(Screen.width * .35f, Screen.height * 0.1f, Screen.width * 0.3f, Screen.height * 0.1f);
			if(GUI.Button(buttonPos, "¿A que te dedicas?"))
			{
				Time.timeScale = 1;
				
				SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
			}
		}
	}
}
