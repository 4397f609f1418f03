/*
 * Maps the Rigidbody's speed linearly onto the AudioSource pitch: 0 gives 0.5, 10 gives 1.0, 20
 * gives 1.5, and higher speeds keep rising, since nothing clamps the result.
 */
using UnityEngine;

public class TruckSound : MonoBehaviour
{
   
    private float pitchModifier;
    private float currentSpeed;
    private float minPitch = 0.5f;
    private float maxPitch = 1.5f;
    

    private float maxSpeed = 20f;

   

    void Update()
    {
        pitchModifier = maxPitch - minPitch;
        currentSpeed = GetComponent<Rigidbody>().velocity.magnitude;

       
        GetComponent<AudioSource>().pitch = minPitch + currentSpeed / maxSpeed * pitchModifier;
    }
}
