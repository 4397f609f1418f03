// The engine's part that a scene file would play: the build order, and the objects of each scene of
// this code, named, nested and wired as the scripts look them up. Art is left out.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects when Application.LoadLevel runs the builder stored in Host.Scenes,
/// so Register has to run before the first load. MainMenu, LevelSelection, MainMenuScene and
/// LevelSelectionScene have no builder and load empty.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		// The level sits just before GameOver, which restarts it as "the scene before".
		Host.BuildOrder = new[] { "MainMenu", "CarSelection", "LevelSelection", "FreeMode", "Level", "GameOver", "VehicleSelection", "MainMenuScene", "LevelSelectionScene" };
		Host.Scenes["CarSelection"] = CarSelectionScene;
		// FreeMode and Level share one builder and so load the same objects.
		Host.Scenes["FreeMode"] = LevelScene;
		Host.Scenes["Level"] = LevelScene;
		Host.Scenes["GameOver"] = GameOverScene;
		Host.Scenes["VehicleSelection"] = VehicleSelectionScene;
	}

	/// <summary>
	/// The object joins the scene that is loaded now as soon as it is constructed. GameObject.Find
	/// doesn't see an object made inactive, or made under an inactive parent, until it and all its
	/// parents are active.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject made = new GameObject(name);
		made.tag = tag;
		made.SetActive(active);
		if (parent != null) made.transform.SetParent(parent.transform);
		return made;
	}

	/// <summary>
	/// Names count from 1: Row("Car", 3, ...) makes Car1, Car2 and Car3, all with the same parent
	/// and the same active state.
	/// </summary>
	static GameObject[] Row(string name, int count, GameObject parent, bool active)
	{
		GameObject[] row = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			row[i] = Make(name + (i + 1), parent, active);
		}
		return row;
	}

	static void CarSelectionScene()
	{
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		Row("Car", 3, camera, false);
		// Only Indicator1 starts active, and the Next object is the parent of all three.
		Row("Indicator", 3, Make("Next"), false)[0].SetActive(true);
		Row("SpecsPanel", 3, Make("Specs"), false);
		// Added last: AddComponent runs Awake at once, so every object made above already exists
		// when Awake runs.
		Make("CarSelection").AddComponent<CarSelection>();
	}

	static void VehicleSelectionScene()
	{
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		camera.AddComponent<Camera>();
		// This is the scene's only AudioSource, so each logged click names Main Camera.
		camera.AddComponent<AudioSource>();
		GameObject body = Make("BusBody");
		VehicleSelection selection = Make("VehicleSelection").AddComponent<VehicleSelection>();
		selection.carBody = body;
		selection.carBodyrender = body.AddComponent<Renderer>();
		selection.mainTexture = new[] { new Texture(), new Texture(), new Texture() };
		// Strength1 to Strength3 start inactive.
		selection.strengthImage = Row("Strength", 3, Make("StrengthBar"), false);
		selection.clickSound = new AudioClip { name = "click" };
	}

	static void LevelScene()
	{
		GameObject camera = Make("Main Camera", tag: "MainCamera");
		TouchInput touchInput = Make("TouchInput").AddComponent<TouchInput>();
		touchInput.MainCam = camera.AddComponent<Camera>();

		// The player drives the bus of the chosen car.
		GamePlay gamePlay = Make("GamePlay").AddComponent<GamePlay>();
		gamePlay.vehicles = new Transform[3];
		for (int i = 0; i < 3; i++)
		{
			gamePlay.vehicles[i] = Make("Bus" + (i + 1), tag: "Player").transform;
			gamePlay.vehicles[i].position = new Vector3(0, 0, 10 * i);
		}
		// An unset FreeModeCarID reads 0, and Max turns it into 1, so Bus1 is picked; car id 2
		// picks vehicles[1], which is Bus2. An id above 3 indexes past the array and throws. Only
		// this bus gets the scripts below; the other two buses stay bare transforms at z 0, 10 or
		// 20.
		GameObject bus = gamePlay.vehicles[System.Math.Max(PlayerPrefs.GetInt("FreeModeCarID"), 1) - 1].gameObject;
		bus.AddComponent<Collider>();
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<AudioSource>();
		bus.AddComponent<TruckSound>();
		bus.AddComponent<VehicleIndicator>();
		// C# evaluates the left side first, so each script here is added, and its Awake has run,
		// before the field on the right is assigned.
		bus.AddComponent<VehicleCollision>().gameplay = gamePlay;
		bus.AddComponent<playerhealth>().hearts = Row("Heart", 5, Make("Hearts"), true);
		ViperRotation wipers = bus.AddComponent<ViperRotation>();
		wipers.viper = new[] { Make("WiperLeft", bus) };
		wipers.viper1 = new[] { Make("WiperRight", bus) };
		wipers.viper[0].AddComponent<Animation>().Play();
		wipers.viper1[0].AddComponent<Animation>().Play();
		ExtraTyreRotation tyres = bus.AddComponent<ExtraTyreRotation>();
		tyres.RotaingTyre = Make("Tyre", bus);
		tyres.extraTyre = Row("ExtraTyre", 2, bus, true);

		// A junction's four cubes, the red signal, a stone and the traffic. Every trigger that the bus
		// crosses has a parent, which VehicleIndicator reads.
		GameObject junction = Make("Junction");
		string[] cubes = { "1st", "2nd", "3rd", "4th" };
		// The cubes are tagged "1" to "4" in order, and each has its own Collider.
		for (int i = 0; i < 4; i++) Make(cubes[i], junction, tag: (i + 1).ToString()).AddComponent<Collider>();
		Make("Signal").AddComponent<ViolationDetector>();
		Make("Stone", Make("Obstacles"), tag: "Stone").AddComponent<Collider>();
		GameObject trafficCar = Make("TrafficCar", Make("Traffic"), tag: "TrafficCar");
		trafficCar.AddComponent<Collider>();
		trafficCar.AddComponent<NavMeshAgent>();
		trafficCar.AddComponent<navmeshdrop>().destination = Make("TrafficEnd").transform;
		trafficCar.GetComponent<navmeshdrop>().destination.position = new Vector3(50, 0, 50);
		// The follower is tagged like traffic, but it has no Collider and no parent.
		GameObject follower = Make("FollowerCar", tag: "TrafficCar");
		follower.AddComponent<NavMeshAgent>();
		follower.AddComponent<navmeshhandler>().veh = gamePlay;
		Make("Spinner").AddComponent<RotationScript>();

		// The guide arrow has two task targets for each level.
		arrowdirection arrow = Make("Arrow").AddComponent<arrowdirection>();
		// target holds level 1's pair and target9 holds level 10's, so the arrow covers levels 1
		// to 10.
		arrow.target = Targets(1);
		arrow.target1 = Targets(2);
		arrow.target2 = Targets(3);
		arrow.target3 = Targets(4);
		arrow.target4 = Targets(5);
		arrow.target5 = Targets(6);
		arrow.target6 = Targets(7);
		arrow.target7 = Targets(8);
		arrow.target8 = Targets(9);
		arrow.target9 = Targets(10);

		// The HUD: the objective dialog, its image, the hint, the pause dialog and the timer.
		UIManager ui = Make("UIManager").AddComponent<UIManager>();
		ui.objectiveDialog = Make("ObjectiveDialog");
		// ObjectiveText sits two levels under ObjectiveDialog, so hiding the dialog also hides the
		// text from GameObject.Find.
		Make("ObjectiveText", Make("ObjectivePanel", ui.objectiveDialog)).AddComponent<Text>();
		Make("OK", ui.objectiveDialog);
		Make("ObjectiveImage");
		Make("Hint");
		// The pause dialog is the only HUD part that starts inactive.
		ui.pausedialogue = Make("PauseDialog", active: false);
		GameObject timer = Make("Timer");
		// TimeCounter is added before the Text it writes, for the same left-to-right reason as
		// above, and the Text starts at 0:00.
		timer.AddComponent<TimeCounter>().timeText = timer.AddComponent<Text>();
		timer.GetComponent<Text>().text = "0:00";
	}

	/// <summary>
	/// Level n gets Task{n}a at (10n, 0, 0) and Task{n}b at (0, 0, 10n). For level 3 those are (30,
	/// 0, 0) and (0, 0, 30), so an arrow at the origin yaws 90° to the first and 0° to the second.
	/// </summary>
	static Transform[] Targets(int level)
	{
		Transform[] targets = { Make("Task" + level + "a").transform, Make("Task" + level + "b").transform };
		targets[0].position = new Vector3(10 * level, 0, 0);
		targets[1].position = new Vector3(0, 0, 10 * level);
		return targets;
	}

	static void GameOverScene()
	{
		// The four result panels start inactive and the three buttons start active. GameOver is
		// added before its fields are set, so its Awake sees them unset.
		GameOver gameOver = Make("GameOver").AddComponent<GameOver>();
		gameOver.levelCompleteDialogue = Make("LevelComplete", active: false);
		gameOver.levelFailDialogue = Make("LevelFail", active: false);
		gameOver.TimesUpDialogue = Make("TimesUp", active: false);
		gameOver.TrafficSignalViolation = Make("TrafficSignalViolation", active: false);
		gameOver.NextButton = Make("NextButton");
		gameOver.removeAds = Make("RemoveAdsButton");
		gameOver.restart2 = Make("RestartButton");
	}
}
