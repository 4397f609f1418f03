/*
 * Throttles the vehicle's collision reactions. Collisions are ignored for 0.5 seconds after Start,
 * and after one is accepted, the next are ignored until a 2 second cooldown clears
 * collisionOccured. Trigger entries other than the colliders named 1st to 4th are logged, and
 * stones or traffic cars start a 2 second wait coroutine.
 */
using UnityEngine;
using System.Collections;

public class VehicleCollision : MonoBehaviour
{
    static int levelNumber;
    private bool collisionDetectionStart;
    private bool collisionOccured;
    public GamePlay gameplay;
    void Start()
    {
        collisionDetectionStart = false;
		// Invoke finds the method by its string name, so renaming enableCollisionDetection or
		// collisionCoolDown stops these timers without a compile error.
		Invoke("enableCollisionDetection", 0.5f);
    }

    private void enableCollisionDetection()
    {
        collisionDetectionStart = true;
    }

    IEnumerator waitAndSetActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
    }

    private void OnTriggerEnter(Collider collider)
    {

        if (collider.name != "1st" && collider.name != "2nd" && collider.name != "3rd" && collider.name != "4th")
        {
            Debug.Log("CheckPoint");
            if (collider.transform.name.Contains("Stone"))
            {
                Debug.Log("Stone");
                StartCoroutine(waitAndSetActive(2));
            }
            if (collider.transform.tag.Contains("TrafficCar"))
            {
                Debug.Log("TrafficCar");
                Debug.Log("FreeMode in vehicle collision occured with Traffic Car");
                StartCoroutine(waitAndSetActive(2));
            }

        }
    }

    void OnCollisionEnter(Collision collision)
    {
       if (!collisionDetectionStart)
           return;
        if (collisionOccured)
            return;
        collisionOccured = true;
		Invoke("collisionCoolDown",2);
        
        
    }

    private void collisionCoolDown()
    {
        collisionOccured = false;
    }
}
