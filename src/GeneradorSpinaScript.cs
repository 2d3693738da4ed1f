/*
 * Spawns a random prefab from obj at this object's position, then reschedules itself by name so
 * spawning repeats every 5 seconds, or every 10 when IsBool is set.
 */
using System;
using UnityEngine;

public class GeneradorSpinaScript : MonoBehaviour
{
	public bool IsBool;

	public GameObject[] obj;

	private void Start()
	{
		this.GenerarAleatorio();
	}

	private void GenerarAleatorio()
	{
		if (!this.IsBool)
		{
			// Range with int bounds excludes the upper bound, so any index from 0 to obj.Length -
			// 1 can be picked.
			UnityEngine.Object.Instantiate<GameObject>(this.obj[UnityEngine.Random.Range(0, this.obj.Length)], base.transform.position, Quaternion.identity);
			base.Invoke("GenerarAleatorio", 5f);
		}
		else
		{
			UnityEngine.Object.Instantiate<GameObject>(this.obj[UnityEngine.Random.Range(0, this.obj.Length)], base.transform.position, Quaternion.identity);
			base.Invoke("GenerarAleatorio", 10f);
		}
	}
}
