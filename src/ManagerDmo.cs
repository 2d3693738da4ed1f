using UnityEngine;

/// <summary>
/// Counts the play time of the run into hours, minutes and seconds.
/// </summary>
public class ManagerDmo : MonoBehaviour {
	public static int hours, minutes, seconds;
	private float tiempo;

	/// <summary>
	/// The connection that GameManagerImgMsjWifi checks.
	/// </summary>
	public static bool conectado {
		get { return GameManagerImgMsjWifi.conectado; }
	}

	void Update () {
		tiempo += Time.deltaTime;
		hours = (int)tiempo / 3600;
		minutes = (int)tiempo / 60 % 60;
		seconds = (int)tiempo % 60;
	}
}
