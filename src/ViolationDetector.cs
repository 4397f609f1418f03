/*
 * Ends the game when an object tagged Player enters this trigger outside free mode. With FreeMode
 * 2 it stores TrafficSignalViolation as the GameOver reason and loads the GameOver scene, while
 * FreeMode 1 only logs and starts a 3 second wait.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ViolationDetector : MonoBehaviour
{
    public static bool isViolationTrue=false;
    float direction;

    void Start()
    {
        // The static flag outlives scene loads, so each scene starts it at false.
        isViolationTrue = false;
        direction =0;
    }

    IEnumerator waitAndSetActiveFalse(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
       
        Debug.Log("I am in coroutine");

    }

    void OnTriggerEnter(Collider other)
	{

		if (other.gameObject.tag == "Player")
		{

			Debug.Log (PlayerPrefs.GetInt ("FreeMode"));
			if ((PlayerPrefs.GetInt ("FreeMode")) == 1) 
			{
				Debug.Log ("SIGNAL VIOLATION OCCUR");         
				StartCoroutine (waitAndSetActiveFalse (3));

			} 

			if ((PlayerPrefs.GetInt ("FreeMode")) == 2)
			{
				isViolationTrue = true;
				if (isViolationTrue) 
				{
					PlayerPrefs.SetString("GameOver","TrafficSignalViolation");
					Application.LoadLevel("GameOver");
				}
			}
		}
	}
}
