/*
 * Once, at Start, sends this object's NavMeshAgent to destination's position; later moves of
 * destination are not followed.
 */
using UnityEngine;

public class navmeshdrop: MonoBehaviour {

    public Transform destination;

    void Start()
    {
        GetComponent<NavMeshAgent>().destination = destination.position;
    }

    void Update()
    {

    }
}
