using UnityEngine;

/// <summary>
/// The player's ninja (tag "Player"). The on-screen buttons hold a direction, Update moves it that
/// way, and a death puts it back where it started at the end of its next Update, after whatever its
/// caller still does to it.
/// </summary>
public class NinjaMovementScript : MonoBehaviour {
	public static bool NinjaStatico;
	public float speed = 5f;
	private bool Btn_Left_bool;
	private bool Btn_Right_bool;
	private Vector3 PosicionInicial;
	private bool Muerto;

	void Awake () {
		PosicionInicial = transform.position;
	}

	void Update () {
		if (Btn_Right_bool) {
			transform.Translate(new Vector2(speed * Time.deltaTime, 0));
		}
		if (Btn_Left_bool) {
			transform.Translate(new Vector2(-speed * Time.deltaTime, 0));
		}
		if (Muerto) {
			Muerto = false;
			transform.position = PosicionInicial;
		}
	}

	public void Button_Left_press () {
		Btn_Left_bool = true;
	}

	public void Button_Left_release () {
		Btn_Left_bool = false;
	}

	public void Button_Right_press () {
		Btn_Right_bool = true;
	}

	public void Button_Right_release () {
		Btn_Right_bool = false;
	}

	public void NinjaDies () {
		Muerto = true;
	}
}
