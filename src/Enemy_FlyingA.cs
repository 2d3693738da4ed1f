using UnityEngine;

public class Enemy_FlyingA : MonoBehaviour {
	/// <summary>
	/// Set while the ninja's barrier is up, so enemies turn their colliders off.
	/// </summary>
	public static bool desBARRERA = false;
	/// <summary>
	/// Enemies look for the ninja until something turns this off.
	/// </summary>
	public static bool DistanciaEnemyNinja = true;
}
