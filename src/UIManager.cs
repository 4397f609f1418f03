/*
 * Runs the in-level dialogs and scene changes. Start fills the objective text for the saved
 * LevelID. It hides the dialog when FreeMode is 1, otherwise stores FreeMode 2, and then freezes
 * the game with timeScale 0. OnObjectiveOK, OnHintOK and OnResume unfreeze it, and pausedialog
 * freezes it again. Time.timeScale is global and survives scene loads, so the handlers that load a
 * scene set it to 1 first.
 */
using UnityEngine;
using UnityEngine.UI;


public class UIManager : MonoBehaviour {


    public Transform[] busses;

    public GameObject pausedialogue;
    public GameObject MAINCAMERA;
    public GameObject objectiveDialog;
    public GameObject[] MainVhecileCamera;

   
    void Awake()
    {

      

    }


	void Start () {
       
        ShowObjective(PlayerPrefs.GetInt("LevelID"));


        if(PlayerPrefs.GetInt("FreeMode")==1)
        {
            objectiveDialog.SetActive(false);
        }
        else
        {
            // FreeMode 2 is the value ViolationDetector treats as ending the game on a violation.
            PlayerPrefs.SetInt("FreeMode", 2);
            ShowObjective(PlayerPrefs.GetInt("LevelID"));
        }

        // Freezes even when the objective dialog was hidden. Within this class, only
        // OnObjectiveOK, OnHintOK, OnResume or a scene-changing handler sets the scale back to 1.
        Time.timeScale = 0;
	}

    public void pausedialog()
    {
        pausedialogue.SetActive(true);
        Time.timeScale = 0;
    
    }

    public void OnResume()
    {
       
        pausedialogue.SetActive(false);
        Time.timeScale = 1f;
        
    }

    public void OnRestart()
    {
        Debug.Log("into Restart");
       
        // VehicleDamage.count is static and would otherwise carry its lowered value into the
        // reloaded scene.
        VehicleDamage.count=4;
        Time.timeScale = 1f;
        Debug.Log("Ads value:" + PlayerPrefs.GetInt("Ads"));
        // The interstitial shows only while the remove-ads pref reads 0, which includes the case
        // where the key was never set.
        if (PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs) == 0)
        {
            MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
        }
        

        Application.LoadLevel(Application.loadedLevel);
        
    }

    void ShowObjective(int levelID)
    {
        Debug.Log("Into Objective");
        // Only LevelID values 1 to 10 set text, and any other value leaves the dialog's existing
        // text. The label must be the first child of the dialog's first child.
        switch (levelID)
        {
            case 1:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "REFUEL BUS FROM PETROL PUMP.";

                break;

            case 2:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO THE PARKING SPOT.";

                break;
            case 3:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO THE PARKING SPOT WHILE FOLLOWING ALL  RULES.";

                break;
            case 4:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TRANSPORTER TO THE PARKING SPOT.";

                break;
            case 5:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE FUEL BUS TO THE PETROL PUMP PARKING SPOT.";

                break;
            case 6:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE LOADER BUS TO THE  OFFICE BUILDING SPOT.";

                break;
            case 7:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO REFUEL STATION, THEN DRIVE TO RIGHT PARKING SPOT.";

                break;
            case 8:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO TYRE SHOP, THEN DRIVE CAR TRANSPORTER TO SHOW ROOM SPOT.";

                break;
            case 9:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO DUMPING SPOT, THEN DRIVE CAR TRANSPORTER TO PARKING SPOT.";

                break;
            case 10:
                objectiveDialog.transform.GetChild(0).GetChild(0).GetComponent<Text>().text = "DRIVE BUS TO REFUEL STATION, THEN PARK BUS LOADER AT PARKING SPOT.";

                break;


        }
    }

    public void OnObjectiveOK()
    {
        // GameObject.Find only returns active objects, so the OK button and ObjectiveImage must be
        // active when this runs, or the call throws on null.
        GameObject.Find("OK").transform.parent.gameObject.SetActive(false);
        GameObject.Find("ObjectiveImage").transform.gameObject.SetActive(false);
       
        

        Time.timeScale = 1;

    }

    public void OnHintOK()
    {
        GameObject.Find("Hint").transform.gameObject.SetActive(false);

        Time.timeScale = 1;

    }

    public void gotoMainMenu()
    {

        Time.timeScale = 1;
        if (PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 0)
        {
            MoPubAds.showAd(MoPubAds._interstitialOnGpEndId);
        }
        Application.LoadLevel("LevelSelection");
      
    }
    public void carselect()
    {
        Application.LoadLevel("CarSelection");
    }
    
}
