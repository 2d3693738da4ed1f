/*
 * Holds one static flag that starts false and outlives scene loads.
 */
using UnityEngine;

public class Llave3Script : MonoBehaviour {
	public static bool VERDAD;
}
