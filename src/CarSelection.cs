/*
 * Lets the player browse three cars, held as children of the "Main Camera" object, one active at a
 * time, and spins the active car every frame. The 1-based carID maps to child index carID - 1, and
 * every change is also written to the "FreeModeCarID" PlayerPrefs key. OnNext and OnPrev keep
 * carID within 1 to 3, swap which car child is active and switch the matching children under
 * "Next". The specs handlers pick their panel from the stored key rather than from the field. When
 * the "RemoveAd" pref is 0, Awake loads the selection interstitial and Start shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour
{
	/// <summary>
	/// Starts at 1 and is never read back from PlayerPrefs, so every load of this scene shows the
	/// first car and stores 1 again.
	/// </summary>
	int carID = 1;
	public float carRotationSpeed = 90f;

	void Awake()
	{
		// GetInt returns 0 for a missing key, so the ad is loaded until the pref is set to
		// something other than 0.
		if(PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs) == 0)
		{
			MoPubAds.loadAd (MoPubAds._interstitialOnSelectionId);
		}
	}

	// Use this for initialization
	void Start ()
	{
		// Resets the time scale so that Time.deltaTime, which RotateCar uses, is not zero if an
		// earlier scene left the game paused.
		Time.timeScale = 1;
		
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 0)
		{
		
			MoPubAds.showAd(MoPubAds._interstitialOnSelectionId);
		}

		SetDefaultCar ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		RotateCar ();
	}

	void SetDefaultCar ()
	{
		// Only the child for carID is switched on here, and the other cars keep the active state
		// set in the scene.
		GameObject.Find ("Main Camera").transform.GetChild(carID - 1).gameObject.SetActive(true);
		PlayerPrefs.SetInt("FreeModeCarID", carID);
		Debug.Log("Free mode: " +  PlayerPrefs.GetInt("FreeMode")); 
		Debug.Log("FreeModeCarID" +  carID); 

		
		Debug.Log("Free Mode Value" + PlayerPrefs.GetInt("FreeMode")); 
	}

	void RotateCar ()
	{
		// Turns the car about its local Y axis at carRotationSpeed degrees per second, which at 90
		// and 60 fps is 1.5 degrees per frame.
		GameObject.Find ("Main Camera").transform.GetChild(carID - 1).Rotate (0f, Time.deltaTime * carRotationSpeed, 0f);
	}

	public void OnNext ()
	{
		// At car 3 the click changes nothing and only runs the indicator block below again.
		if (carID < 3)
		{
			carID ++;
			// After the increment, carID - 2 is the car that was shown, so going from 1 to 2 hides
			// child 0 and shows child 1.
			GameObject.Find ("Main Camera").transform.GetChild (carID-2).gameObject.SetActive (false);
			GameObject.Find ("Main Camera").transform.GetChild (carID-1).gameObject.SetActive (true);
			PlayerPrefs.SetInt ("FreeModeCarID", carID);
			Debug.Log("FreeModeCarID" +  carID); 
		}

		// Reads the value just written above, so this branch follows carID.
		if (PlayerPrefs.GetInt ("FreeModeCarID") == 1)
		{
			GameObject.Find ("Next").transform.GetChild (0).gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 2)
		{
			GameObject.Find ("Next").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.Find ("Next").transform.GetChild (0).gameObject.SetActive (false);

		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 3)
		{
			GameObject.Find ("Next").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.Find ("Next").transform.GetChild (1).gameObject.SetActive (false);

		}
	}

	public void OnPrev ()
	{
		if (carID > 1)
		{
			carID --;
			// After the decrement, carID is the index of the car that was shown, so going from 3
			// to 2 hides child 2 and shows child 1.
			GameObject.Find ("Main Camera").transform.GetChild (carID).gameObject.SetActive (false);
			GameObject.Find ("Main Camera").transform.GetChild (carID-1).gameObject.SetActive (true);
			PlayerPrefs.SetInt ("FreeModeCarID", carID);
			Debug.Log("FreeModeCarID" +  carID); 
		}

		if (PlayerPrefs.GetInt ("FreeModeCarID") == 1)
		{
			GameObject.Find ("Next").transform.GetChild (0).gameObject.SetActive (true);
			GameObject.Find ("Next").transform.GetChild (1).gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 2)
		{
			GameObject.Find ("Next").transform.GetChild (1).gameObject.SetActive (true);
			GameObject.Find ("Next").transform.GetChild (2).gameObject.SetActive (false);
			
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 3)
		{
			GameObject.Find ("Next").transform.GetChild (2).gameObject.SetActive (true);
			GameObject.Find ("Next").transform.GetChild (3).gameObject.SetActive (false);
			
		}

	}

	public void OnSpecsClicked (bool press)
	{

		// If the stored ID is outside 1 to 3, no panel opens.
		if (PlayerPrefs.GetInt ("FreeModeCarID") == 1)
		{
			GameObject.Find ("Specs").transform.GetChild (0).gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 2)
		{
			GameObject.Find ("Specs").transform.GetChild (1).gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 3)
		{
			GameObject.Find ("Specs").transform.GetChild (2).gameObject.SetActive (true);
		}
	}


	public void OnCrossedBtnClicked ()
	{
		// Hides only the panel for the current car, which matches the one OnSpecsClicked opened as
		// long as the car has not changed.
		if (PlayerPrefs.GetInt ("FreeModeCarID") == 1)
		{
			GameObject.Find ("Specs").transform.GetChild (0).gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 2)
		{
			GameObject.Find ("Specs").transform.GetChild (1).gameObject.SetActive (false);
		}
		else if (PlayerPrefs.GetInt ("FreeModeCarID") == 3)
		{
			GameObject.Find ("Specs").transform.GetChild (2).gameObject.SetActive (false);
		}


	}
	public void OnBack ()
	{
		Application.LoadLevel ("MainMenu");
	}

	public void OnSelect ()
	{

		Debug.Log("Free mode On Select: " +  PlayerPrefs.GetInt("FreeMode")); 

		// A value of 1 goes to "FreeMode", and any other value goes to "LevelSelection", including
		// 0 for a missing key and the 2 that GameOver writes.
		if (PlayerPrefs.GetInt ("FreeMode") == 1)
		{
			Application.LoadLevel ("FreeMode");
		}
		else
		{
			Application.LoadLevel ("LevelSelection");
		}
	}
}
