using UnityEngine;

/// <summary>
/// Puzzle timer: counts the differences found and the seconds played while it is shown.
/// </summary>
public class TIEMPODEACERTIJO : MonoBehaviour {
	public int contador;
	public float playtime;

	void Update () {
		playtime += Time.deltaTime;
	}
}
