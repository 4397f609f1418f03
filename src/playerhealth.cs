using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class playerhealth : MonoBehaviour {
public GameObject[] hearts;
	public int counter=5;

	private bool flag;
	void Start () {
		// The count outlives a scene load, so each level starts on all five hearts.
		VehicleDamage.count = 4;
	}

	IEnumerator Delay(float waittime)
	{
		yield return new WaitForSeconds (waittime);
	}
	public void OnCollisionEnter(Collision collision)
	{
		flag = true;
		Debug.Log ("I am colliding");
		Debug.Log (VehicleDamage.count);

		if (collision.gameObject.tag.Equals("Stone")||collision.gameObject.tag.Equals("TrafficCar"))
		{
			// VehicleDamage.count indexes the last visible heart, so hearts needs count+1 entries:
			// five after Start sets 4. A hit at count 0 drops it to -1 and ends the game.
			hearts[VehicleDamage.count].SetActive(false);
			StartCoroutine (Delay (5));
			VehicleDamage.count--;

			if (VehicleDamage.count < 0)
			{
			PlayerPrefs.SetString("GameOver","Crashed");
				gameover ();
			}
		
		}

	}

	void gameover () {
		Application.LoadLevel("GameOver");
	}
}
