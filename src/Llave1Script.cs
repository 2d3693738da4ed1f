/*
 * Holds one static flag that starts false and outlives scene loads.
 */
using UnityEngine;

public class Llave1Script : MonoBehaviour {
	public static bool VERDAD;
}
