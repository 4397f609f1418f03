/*
 * Opens one result dialog based on the "GameOver" string pref and raises the unlocked level after
 * a completed level. It also handles the home, restart and next buttons. Start hides the
 * remove-ads button or shows ads, depending on the pref, then runs GameStatus and then sets
 * "FreeMode" to 2. Restart and Next reload the scene one build index before this one, so they
 * depend on the build order.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
	public GameObject restart2;
	public GameObject levelCompleteDialogue;
	public GameObject levelFailDialogue;
	public GameObject TimesUpDialogue;
	public GameObject TrafficSignalViolation;
	public GameObject NextButton;
	public GameObject removeAds;

	void Awake ()
	{
		GoogleAnalytics.instance.SendlogForView (GameAnalytics_Views.Game_Dialogue);
	}

	// Use this for initialization
	void Start ()
	{
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs, 0) == 1)
		{
			removeAds.SetActive(false);
		}
		
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 0)
		{
		
			MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
			MoPubAds.showBanner();
		}
		
		GameStatus ();
		// Because of this, a later OnSelect in CarSelection goes to "LevelSelection".
		PlayerPrefs.SetInt ("FreeMode", 2);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void GameStatus ()
	{
		// The checks run in this order with Contains, so the first matching marker decides which
		// dialog opens, and any other string opens none.
		if (PlayerPrefs.GetString ("GameOver").Contains ("TrafficSignalViolation"))
		{
			TrafficSignalViolation.SetActive (true);
		}
		else if (PlayerPrefs.GetString ("GameOver").Contains ("Time'sUp"))
		{
			TimesUpDialogue.SetActive (true);
		}
		else if (PlayerPrefs.GetString ("GameOver").Contains ("LevelComplete"))
		{
			Debug.Log("@@@@@");
			Debug.Log("Task COmplete");

			Debug.Log(PlayerPrefs.GetInt("LevelID"));
			Debug.Log(PlayerPrefs.GetInt("UnlockedLevel"));
			// A level is unlocked only when the finished level is the highest one unlocked and
			// that value is at most 10. For example, LevelID 4 with UnlockedLevel 4 gives 5, while
			// replaying level 2 leaves it unchanged.
			if(PlayerPrefs.GetInt("LevelID") == PlayerPrefs.GetInt("UnlockedLevel") && 10 >= PlayerPrefs.GetInt("UnlockedLevel"))
			{

				PlayerPrefs.SetInt("UnlockedLevel",PlayerPrefs.GetInt("UnlockedLevel") + 1);
			}
			levelCompleteDialogue.SetActive (true);
			// Level 10 has no next level, so the Next button is hidden.
			if (PlayerPrefs.GetInt ("LevelID") == 10)
			{
				NextButton.SetActive (false);
			}
		}
		else if (PlayerPrefs.GetString ("GameOver").Contains ("Crashed"))
		{
			levelFailDialogue.SetActive (true);
		}
	}
	
	public void OnHome ()
	{
		Application.LoadLevel ("LevelSelection");
	}
	public void OnRestart ()
	{

		// Static fields survive scene loads, so this count is reset before the reload or it would
		// carry over.
		VehicleDamage.count = 4;
		Application.LoadLevel (Application.loadedLevel - 1);
	}

	public void OnNext ()
	{
		// The ID is raised before the reload so that the reloaded scene reads the next level.
		PlayerPrefs.SetInt ("LevelID", PlayerPrefs.GetInt ("LevelID") + 1);

		Application.LoadLevel (Application.loadedLevel - 1);
	}
	public void OnFeedback ()
	{

	}
	
	public void OnReview ()
	{
		PlayerPrefs.SetInt ("RateUs", 1);
	}
	
	public void OnCross ()
	{
	
	}
	
	public void OnRemoveAds ()
	{
	
	}
	
	void CallRateUs ()
	{
		// Writes "CallRU" as 0 only while "RateUs" is missing or 0, and OnReview sets it to 1.
		if (PlayerPrefs.GetInt ("RateUs") == 0)
		{
			PlayerPrefs.SetInt("CallRU",0);
		}
	}
}
