/*
 * Creates the ninja chosen in the configuration at this spawner's position when the scene loads.
 */
using System;
using UnityEngine;

public class InstanciadorPlayerScript : MonoBehaviour
{
	public GameObject Ninja;

	public GameObject[] NinjaDisponibles;

	private void Awake()
	{
		// The static selector indexes NinjaDisponibles, so its prefab order must match the
		// selector values.
		this.Ninja = this.NinjaDisponibles[ConfiguracionScript.Selector_D_SEYKOS];
		// Running in Awake makes the ninja exist before the scene's Start calls.
		UnityEngine.Object.Instantiate<GameObject>(this.Ninja, base.transform.position, Quaternion.identity);
	}
}
