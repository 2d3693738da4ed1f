/*
 * Torneo keeps one instance across scene loads; a later copy destroys its object. ActualizarTbl
 * sends ManagerDmo's clock and MetrosScript's distance through DataManager.Pedir, which adds the
 * id and session.
 */
using UnityEngine;

/// <summary>
/// Sends the signed-in player's finished run to the server's tournament table.
/// </summary>
public class Torneo : MonoBehaviour {
	private static Torneo _instance;

	public static Torneo instance {
		get {
			if (_instance == null) {
				_instance = FindObjectOfType<Torneo>();
			}
			return _instance;
		}
	}

	private void Awake () {
		if (_instance == null) {
			_instance = this;
			DontDestroyOnLoad(this);
		} else if (this != _instance) {
			Destroy(this.gameObject);
		}
	}

	public void ActualizarTbl () {
		// The parts are not zero-padded, so 1 h 5 min 3 s is sent as "1:5:3".
		DataManager.instance.Pedir("torneo", "tiempo", ManagerDmo.hours + ":" + ManagerDmo.minutes + ":" + ManagerDmo.seconds,
			"distancia", MetrosScript.Distancia.ToString());
	}
}
