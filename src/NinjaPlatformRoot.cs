/*
 * Each frame, snaps this object's position to RootedTo's position while one is assigned.
 */
using UnityEngine;

public class NinjaPlatformRoot : MonoBehaviour 
{
	public GameObject RootedTo;

	private void Update()
	{
		if(RootedTo != null)
		{
			transform.position = RootedTo.transform.position;
		}
	}
}
