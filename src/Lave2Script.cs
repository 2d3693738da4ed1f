/*
 * Holds one static flag that starts false and outlives scene loads.
 */
using UnityEngine;

public class Lave2Script : MonoBehaviour {
	public static bool VERDAD;
}
