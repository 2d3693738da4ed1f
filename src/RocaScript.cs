/*
 * Moves the object back and forth between its start position and MovePosition's position, both
 * read once in Start, while setting the rock particles to emit at 50.
 */
using UnityEngine;

public class RocaScript : MonoBehaviour
{

    public float speed;
    private Vector3 StartPosition;
    public Transform MovePosition;
    private Vector3 EndPosition;
    private bool OnTheMove;
    public ParticleSystem ParticulaRoca;

    // Use this for initialization
    void Start()
    {
        StartPosition = transform.position;
        EndPosition = MovePosition.position;
    }

    void FixedUpdate()
    {
        ParticulaRoca.emissionRate = 50;
        float step = speed * Time.deltaTime;
        if (!OnTheMove)
            transform.position = Vector3.MoveTowards(transform.position, EndPosition, step);
        else
            transform.position = Vector3.MoveTowards(transform.position, StartPosition, step);

        // Only x and y are compared; MoveTowards lands exactly on its target, so this exact float
        // equality is reached and the direction flips.
        if (transform.position.x == EndPosition.x && transform.position.y == EndPosition.y && !OnTheMove)
            OnTheMove = true;

        else if (transform.position.x == StartPosition.x && transform.position.y == StartPosition.y && OnTheMove)
            OnTheMove = false;
    }
}
