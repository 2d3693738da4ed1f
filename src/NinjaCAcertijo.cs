/*
 * Moves a Rigidbody2D in sliding steps. While it is stationary, an arrow key sets a fixed velocity
 * that FixedUpdate keeps applying until a trigger tagged "Wall" stops it. Touching a "Salida"
 * trigger saves the puzzle as complete in PlayerPrefs and shows a button that loads another scene
 * and adds 10 to the coin count read in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NinjaCAcertijo : MonoBehaviour {
	
	public GameObject puerta;
	public Vector3 PosPlayer;
	private Animator ani;
	
	private bool Btn_Left_bool;
	private bool Btn_Right_bool;
	private bool Btn_Up_bool;
	private bool Btn_Down_bool;
	private int coin;

	public Vector2 speed = new Vector2(10,10);
	private Vector2 movement;
	private bool llego;
	private bool quieto=true;
	private string completado = string.Empty;
	

	
	void Start () {
		coin=PlayerPrefs.GetInt("coin");
	}
	
	
	void Update () {
		// Keys are read only while stationary, so a slide cannot change direction until a wall
		// stops it; if several keys go down in one frame, the last one checked (Left) wins.
		if(quieto==true){
			if (Input.GetKeyDown(KeyCode.UpArrow)){
				movement = new Vector2 (0,speed.y);
				quieto=false;
			}
			if (Input.GetKeyDown(KeyCode.DownArrow)){
				movement = new Vector2 (0,speed.y*-1);
				quieto=false;
			}
			if (Input.GetKeyDown(KeyCode.RightArrow)){
				movement = new Vector2 (speed.x,0);
				quieto=false;
			}
			if (Input.GetKeyDown(KeyCode.LeftArrow)){
				movement = new Vector2 (speed.x*-1,0);
				quieto=false;
			}
		}
	}	
	void FixedUpdate () {GetComponent<Rigidbody2D>().velocity = movement;}
	
	
	void OnTriggerEnter2D(Collider2D col) {
		if (col.CompareTag("Wall")){
			quieto=true;
			movement=Vector2.zero;
		}else{
			quieto=false;
		}
		
		Salida(col);
		
	}
	
	public void Salida(Collider2D collider){
		if (collider.CompareTag ("Salida")){
			llego=true;
			completado="ok";
			PlayerPrefs.SetString("acertijocompleto", completado);
		}
		
	}
	
	
	
	void OnGUI()
	{
		GUILayout.Label("Puntos  " +coin);
		if (llego==true){
			if (GUI.Button(new Rect(0, 50, 120, 50), "Volver" )){
				Application.LoadLevel("NinjaPlatformerScene");
				PlayerPrefs.SetInt("jugador",4);
				// The reward is added only on this click; for example, 30 stored coins become 40.
				coin=coin+10;
				PlayerPrefs.SetInt("coin",coin);
				Time.timeScale=1;
			}
		}
	}
}
