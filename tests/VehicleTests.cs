/*
 * Tests the bus scene by sending it the messages the engine would send, such as collisions,
 * trigger entries and exits, and button presses. It then checks what changed: shown hearts, the
 * loaded scene, the saved game-over reason, log lines, pitch, animations, angles and navigation
 * targets. Settings that must outlast a scene load go through PlayerPrefs and are set before Open.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class VehicleTests : SceneTest
{
	/// <summary>
	/// Looked up on every call, so after Open reloads the scene it returns the new bus.
	/// </summary>
	static GameObject Bus()
	{
		return GameObject.Find("Bus1");
	}

	static Collider Collider(string objectName)
	{
		return GameObject.Find(objectName).GetComponent<Collider>();
	}

	[Fact]
	public void EachHitHidesTheLastHeartUntilTheRunEndsAsCrashed()
	{
		Open("Level");
		string[] hearts = { "Heart1", "Heart2", "Heart3", "Heart4", "Heart5" };

		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("TrafficCar")));
		Assert.Equal("Heart1 Heart2 Heart3 Heart4", Shown(hearts));
		// The second of these two hits costs no heart, since the next assertion still shows three
		// hearts; a lone Stone hit later does cost one, so it is the Junction that does not count.
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Junction")));
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Assert.Equal("Heart1 Heart2 Heart3", Shown(hearts));
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Assert.Equal("Heart1", Shown(hearts));
		Assert.Equal("Level", Application.loadedLevelName);

		// Four counted hits have left only Heart1, so this fifth counted hit ends the run instead
		// of hiding a heart.
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("TrafficCar")));
		Assert.Equal("Crashed", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);

		// The next level, reached through Home, starts on all five hearts.
		Press("GameOver", "OnHome");
		// After Home and a reload, one Stone hit leaves four hearts, so the heart count has
		// started over at five.
		Open("Level");
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Assert.Equal("Heart1 Heart2 Heart3 Heart4", Shown(hearts));
	}

	[Fact]
	public void RunningARedSignalEndsACareerRunOnly()
	{
		Open("Level");
		// A traffic car entering the signal trigger leaves the run going; only the bus's own
		// collider counts.
		Press("Signal", "OnTriggerEnter", Collider("TrafficCar"));
		Assert.Equal("Level", Application.loadedLevelName);
		Press("Signal", "OnTriggerEnter", Bus().GetComponent<Collider>());
		Assert.Equal("TrafficSignalViolation", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);

		// Clearing GameOver first means the empty check below passes only if free mode writes
		// nothing there.
		PlayerPrefs.SetString("GameOver", "");
		PlayerPrefs.SetInt("FreeMode", 1);
		Open("Level");
		Press("Signal", "OnTriggerEnter", Bus().GetComponent<Collider>());
		Assert.True(Logged("SIGNAL VIOLATION OCCUR"));
		Assert.Equal("", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("Level", Application.loadedLevelName);
	}

	[Fact]
	public void CollisionsCountAfterHalfASecondAndOnceInTwoSeconds()
	{
		Open("Level");
		Press("UIManager", "OnObjectiveOK");
		VehicleCollision collision = Bus().GetComponent<VehicleCollision>();
		// The flag is private, so it is read by reflection and the string must match the field
		// name exactly.
		FieldInfo counted = typeof(VehicleCollision).GetField("collisionOccured", BindingFlags.Instance | BindingFlags.NonPublic);

		// Entering the cube alone logs no CheckPoint, while Stone and TrafficCar each log
		// CheckPoint followed by their own name.
		Bus().SendMessage("OnTriggerEnter", Collider("1st"));
		Assert.DoesNotContain("CheckPoint", Host.log);
		Bus().SendMessage("OnTriggerEnter", Collider("Stone"));
		Bus().SendMessage("OnTriggerEnter", Collider("TrafficCar"));
		Assert.Equal(new[] { "CheckPoint", "Stone", "CheckPoint", "TrafficCar" }, Host.log.FindAll(l => l == "CheckPoint" || l == "Stone" || l == "TrafficCar"));

		// Game time is 0.25 s, so this hit is ignored; at 0.75 s the next one counts; at 1.75 s a
		// hit does not renew it; by 2.75 s the flag has cleared.
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Assert.False((bool)counted.GetValue(collision));
		Host.Frame(0.5f);
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Assert.True((bool)counted.GetValue(collision));
		Host.Frame(1);
		Bus().SendMessage("OnCollisionEnter", new Collision(GameObject.Find("Stone")));
		Host.Frame(1);
		Assert.False((bool)counted.GetValue(collision));
	}

	[Fact]
	public void TheOrderOfTheCrossedCubesTellsTheTurn()
	{
		Open("Level");
		// Expected turns: 1st then 3rd is Right, 3rd then 1st is Left, 1st then 2nd is Straight.
		string[][] crossings = { new[] { "1st", "3rd" }, new[] { "3rd", "1st" }, new[] { "1st", "2nd" } };
		foreach (string[] crossing in crossings)
		{
			foreach (string cube in crossing)
			{
				Bus().SendMessage("OnTriggerEnter", Collider(cube));
				Bus().SendMessage("OnTriggerExit", Collider(cube));
			}
		}
		Assert.Equal(new[] { "Turn: Right", "Turn: Left", "Turn: Straight" }, Host.log.FindAll(l => l.StartsWith("Turn: ")));

		// With the Junction tagged Task, one more crossing adds no turn line, so the count stays
		// at three.
		GameObject.Find("Junction").tag = "Task";
		Bus().SendMessage("OnTriggerEnter", Collider("1st"));
		Bus().SendMessage("OnTriggerEnter", Collider("3rd"));
		Bus().SendMessage("OnTriggerExit", Collider("3rd"));
		Assert.Equal(3, Host.log.FindAll(l => l.StartsWith("Turn: ")).Count);
	}

	[Fact]
	public void EnginePitchFollowsTheSpeed()
	{
		Open("Level");
		AudioSource engine = Bus().GetComponent<AudioSource>();
		// Speeds 0, 10 for (6,0,8) and 20 give pitches 0.5, 1 and 1.5.
		Assert.Equal(0.5f, engine.pitch, 3);

		Bus().GetComponent<Rigidbody>().velocity = new Vector3(6, 0, 8);
		Host.Frame(0.25f);
		Assert.Equal(1f, engine.pitch, 3);
		Bus().GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 20);
		Host.Frame(0.25f);
		Assert.Equal(1.5f, engine.pitch, 3);
	}

	[Fact]
	public void WipersStopAndPlayByTurns()
	{
		Open("Level");
		Animation left = GameObject.Find("WiperLeft").GetComponent<Animation>();
		Animation right = GameObject.Find("WiperRight").GetComponent<Animation>();

		// Each message flips the wipers: the first stops them and the second plays them.
		Bus().SendMessage("playanimation");
		Assert.False(left.isPlaying || right.isPlaying);
		Bus().SendMessage("playanimation");
		Assert.True(left.isPlaying && right.isPlaying);
	}

	[Fact]
	public void ExtraTyresCopyTheDrivenTyreAndSpinnersTurnADegreeAFrame()
	{
		Open("Level");
		// Only the x angle is copied, so ExtraTyre2 gets (30,0,0); three frames, whatever their
		// length, turn the Spinner 3 degrees.
		GameObject.Find("Tyre").transform.localEulerAngles = new Vector3(30, 5, 7);
		Host.Frame(0.25f);
		Host.Frame(0.5f);

		Vector3 extra = GameObject.Find("ExtraTyre2").transform.localEulerAngles;
		Assert.Equal(new[] { 30f, 0f, 0f }, new[] { extra.x, extra.y, extra.z });
		Assert.Equal(3f, GameObject.Find("Spinner").transform.localEulerAngles.y);
	}

	[Fact]
	public void TrafficHeadsForItsDestinationOrThePlayersVehicle()
	{
		// In FreeMode 2 the follower heads to z 10, while in FreeMode 1 it heads to z 0.
		PlayerPrefs.SetInt("FreeMode", 2);
		PlayerPrefs.SetInt("FreeModeCarID", 2);
		Open("Level");

		Assert.Equal(50f, GameObject.Find("TrafficCar").GetComponent<NavMeshAgent>().destination.z);
		Assert.Equal(10f, GameObject.Find("FollowerCar").GetComponent<NavMeshAgent>().destination.z);

		PlayerPrefs.SetInt("FreeMode", 1);
		Open("Level");
		Assert.Equal(0f, GameObject.Find("FollowerCar").GetComponent<NavMeshAgent>().destination.z);
	}
}
