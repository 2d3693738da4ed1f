using UnityEngine;

public class OnDestroyParticle : MonoBehaviour {
    public float RangoDestroy;
	// Update is called once per frame
	void Update () {
        // The delay means the object is removed RangoDestroy seconds later, not right away.
        Destroy(gameObject,RangoDestroy);
    }
}
