/*
 * Counts down a time shown as minutes and seconds in a UI Text. Start reads the "FreeMode" and
 * "LevelID" PlayerPrefs to write a starting time into the text, then splits it into minute and
 * second strings held in fields. startTimer relies on Start having filled those fields; it
 * schedules Counter every second, and each tick steps the fields down through MinutesSeconds and
 * writes them back. Once the text shows zero, Counter stops repeating, stores "Time'sUp" under
 * "GameOver" and loads the GameOver scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeCounter : MonoBehaviour {

    public Text timeText = null;

    private string minutesString;
    private string secondsString;

	// Use this for initialization
	void Start () {

        if (PlayerPrefs.GetInt("FreeMode") == 1)
        {
            SetLevelTimeForFreeMode(PlayerPrefs.GetInt("LevelID"));
        }    
        else
        {
            SetLevelTime(PlayerPrefs.GetInt("LevelID"));
        }

        
        // Expects exactly one colon, so "5:30" gives minutes "5" and seconds "30".
        string[] minSec = timeText.text.Split(':');
        minutesString = minSec[0];
        secondsString = minSec[1];
    }

    void Counter() {

        if (!(timeText.text.Contains("00:00") || timeText.text == "0:00"))
        {
            MinutesSeconds(minutesString, secondsString);
        }
        else if ((timeText.text.Contains("00:00") || timeText.text == "0:00"))
        {
            CancelInvoke("Counter");
            PlayerPrefs.SetString("GameOver", "Time'sUp");
            Application.LoadLevel("GameOver");
        }
    }

    void MinutesSeconds(string minutes, string seconds) {

        // Wraps a full minute, so "5:00" becomes "4:59".
        if (seconds.Contains("00"))
        {
            seconds = "59";
            minutes = (int.Parse(minutes) - 1).ToString();
            minutesString = minutes;
            secondsString = seconds;
        }
        else
        {
            secondsString = (int.Parse(seconds) - 1).ToString();
        }

        // Pads single digits so seconds "9" display as "5:09".
        if (secondsString.Length == 1)
        {
            secondsString = "0" + secondsString;
        }

        timeText.text = minutesString + ':' + secondsString;
    }

    void SetLevelTimeForFreeMode(int level)
    {
        switch (level)
        {
            case 1:
                timeText.text = "60:30";
                break;
        }
        timeText.text = "9:59";
    }
    void SetLevelTime(int levelID)
    {
        // Level IDs outside 1 to 10 leave the text as it was.
        switch (levelID)
        {
            case 1:
                timeText.text = "5:30";
                break;

            case 2:
                timeText.text = "7:30";
                break;

            case 3:
                timeText.text = "8:20";
                break;

            case 4:
                timeText.text = "9:30";
                break;

            case 5:
                timeText.text = "11:10";
                break;

            case 6:
                timeText.text = "11:30";
                break;

            case 7:
                timeText.text = "12:10";
                break;

            case 8:
                timeText.text = "13:30";
                break;

            case 9:
                timeText.text = "14:30";
                break;

            case 10:
                timeText.text = "15:30";
                break;
        }
    }

    public void startTimer() {

        if (!(timeText.text.Contains("0:00")))
        {
            // The first tick comes after one second, then one each second.
            InvokeRepeating("Counter", 1, 1);
        }
    }
}
