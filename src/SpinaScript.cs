using UnityEngine;

public class SpinaScript : MonoBehaviour {
	/// <summary>
	/// Whether the spikes may move; the connection warning clears it while play is frozen.
	/// </summary>
	public static bool capturar = true;
}
