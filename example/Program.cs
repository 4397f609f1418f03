// The start: plays the engine's part in one short run through the scripts, with the log printed as
// it goes. Lines that start with "host:" are what the host sees on the screen.
using UnityEngine;
using UnityEngine.UI;

Scenes.Register();
Application.LoadLevel("CarSelection");
Host.Frame(0.02f);
GameObject.Find("CarSelection").SendMessage("OnNext");
GameObject.Find("CarSelection").SendMessage("OnSelect");

// The level selection is not part of this code: level 1 is picked as its button would pick it.
PlayerPrefs.SetInt("LevelID", 1);
Application.LoadLevel("Level");
Host.Frame(0.02f);
System.Console.WriteLine("host: objective \"" + GameObject.Find("ObjectiveText").GetComponent<Text>().text + "\", time scale " + Time.timeScale);

// The objective's OK button dismisses it and starts the timer.
GameObject.Find("UIManager").SendMessage("OnObjectiveOK");
GameObject.Find("Timer").SendMessage("startTimer");
for (int second = 1; second <= 3; second++)
{
	Host.Frame(1);
	System.Console.WriteLine("host: timer " + GameObject.Find("Timer").GetComponent<Text>().text);
}

GameObject bus = GameObject.Find("Bus" + PlayerPrefs.GetInt("FreeModeCarID"));
bus.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("TrafficCar")));
System.Console.WriteLine("host: heart 5 shown " + (GameObject.Find("Heart5") != null) + ", heart 4 shown " + (GameObject.Find("Heart4") != null));
GameObject.Find("Signal").SendMessage("OnTriggerEnter", bus.GetComponent<Collider>());
Host.Frame(0.02f);
System.Console.WriteLine("host: result panel shown " + (GameObject.Find("TrafficSignalViolation") != null ? "TrafficSignalViolation" : "none"));
