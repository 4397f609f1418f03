/*
 * Checks the scripts of the Level scene that Scenes builds. Each test sets prefs such as LevelID
 * or FreeMode before Open, names an object and a message with Press, and moves game time with
 * Host.Frame. It then asserts on texts, the time scale, prefs, the log or the loaded scene.
 * Host.Frame multiplies each frame's seconds by Time.timeScale, so a frame run while the scale is
 * 0 moves no game time.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Throws a NullReferenceException when the object is inactive or absent, because
	/// GameObject.Find sees only active objects.
	/// </summary>
	static string Text(string objectName)
	{
		return GameObject.Find(objectName).GetComponent<Text>().text;
	}

	[Fact]
	public void LevelStartsOnItsObjectiveWithTimeFrozen()
	{
		// Level 3's objective is checked here. An unset FreeMode reads 0, and the test expects the
		// level to set it to 2 and to freeze time.
		PlayerPrefs.SetInt("LevelID", 3);
		Open("Level");

		Assert.Equal("DRIVE BUS TO THE PARKING SPOT WHILE FOLLOWING ALL  RULES.", Text("ObjectiveText"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(2, PlayerPrefs.GetInt("FreeMode"));

		// With FreeMode at 1, the objective dialog is expected to be hidden and the pref to stay
		// at 1.
		PlayerPrefs.SetInt("FreeMode", 1);
		Open("Level");
		Assert.Equal("", Shown("ObjectiveDialog"));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeMode"));
	}

	[Fact]
	public void DialogsCloseOpenAndSetTheTimeScale()
	{
		Open("Level");
		string[] dialogs = { "ObjectiveDialog", "ObjectiveImage", "Hint", "PauseDialog" };

		Press("UIManager", "OnObjectiveOK");
		Assert.Equal("Hint", Shown(dialogs));
		Assert.Equal(1, Time.timeScale);
		Press("UIManager", "pausedialog");
		Assert.Equal("Hint PauseDialog", Shown(dialogs));
		Assert.Equal(0, Time.timeScale);
		Press("UIManager", "OnResume");
		Assert.Equal("Hint", Shown(dialogs));
		Assert.Equal(1, Time.timeScale);
		Press("UIManager", "pausedialog");
		// The hint's OK, pressed while paused, is expected to leave the pause dialog up but set
		// the time scale back to 1.
		Press("UIManager", "OnHintOK");
		Assert.Equal("PauseDialog", Shown(dialogs));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheLevelAndTheOtherButtonsLeaveIt()
	{
		Open("Level");
		VehicleDamage.count = 1;

		Press("UIManager", "OnRestart");
		Assert.Equal(4, VehicleDamage.count);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Logged("MoPubAds showAd interstitial-on-gameplay-end"));
		Assert.Equal("Level", Application.loadedLevelName);
		// Open logged the first load, so two lines mean the restart loaded the level again.
		Assert.Equal(2, Host.log.FindAll(l => l == "Loaded scene Level").Count);

		Host.log.Clear();
		Press("UIManager", "gotoMainMenu");
		// LevelSelection has no builder, so it loads empty.
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Assert.True(Logged("MoPubAds showAd interstitial-on-gameplay-end"));

		Open("Level");
		Press("UIManager", "carselect");
		Assert.Equal("CarSelection", Application.loadedLevelName);
	}

	[Fact]
	public void TimerCountsDownInGameTimeAndEndsTheRunAsTimesUp()
	{
		PlayerPrefs.SetInt("LevelID", 1);
		Open("Level");
		// Level 1 allows 330 seconds, shown as 5:30.
		Assert.Equal("5:30", Text("Timer"));

		Press("Timer", "startTimer");
		// The objective still holds the time scale at 0, so these 5 seconds move no game time and
		// the timer doesn't change.
		Host.Frame(5);
		Assert.Equal("5:30", Text("Timer"));
		Press("UIManager", "OnObjectiveOK");
		Host.Frame(1);
		Assert.Equal("5:29", Text("Timer"));
		// After 1 + 29 seconds, 300 seconds remain, shown as 5:00. At 31 seconds 299 remain
		// (4:59), and at 330 the timer shows 0:00 with the level still loaded; one more second
		// ends the run.
		Host.Frame(29);
		Assert.Equal("5:00", Text("Timer"));
		Host.Frame(1);
		Assert.Equal("4:59", Text("Timer"));
		Host.Frame(299);
		Assert.Equal("0:00", Text("Timer"));
		Assert.Equal("Level", Application.loadedLevelName);
		Host.Frame(1);
		Assert.Equal("Time'sUp", PlayerPrefs.GetString("GameOver"));
		Assert.Equal("GameOver", Application.loadedLevelName);

		PlayerPrefs.SetInt("FreeMode", 1);
		Open("Level");
		// Free mode is expected to count down from 9:59.
		Assert.Equal("9:59", Text("Timer"));
	}

	[Fact]
	public void DraggingAFingerOrHoldingTheMouseTurnsTheCamera()
	{
		Host.SetScreenHeight(1080);
		Open("Level");
		Transform camera = GameObject.Find("Main Camera").transform;

		// SetTouches also moves the mouse and holds its left button, so this finger drag is a
		// mouse drag too.
		Host.SetTouches(new Touch { fingerId = 0, phase = TouchPhase.Began, position = new Vector2(500, 800) });
		Host.Frame(0.02f);
		Host.SetTouches(new Touch { fingerId = 0, phase = TouchPhase.Moved, position = new Vector2(600, 850), deltaPosition = new Vector2(100, 50) });
		Host.Frame(0.02f);
		Host.SetTouches(new Touch { fingerId = 0, phase = TouchPhase.Ended, position = new Vector2(600, 850) });
		Host.Frame(0.02f);
		Host.SetTouches();
		Host.Frame(0.02f);
		Assert.Equal(-3f, camera.localEulerAngles.x, 3);
		Assert.Equal(6f, camera.localEulerAngles.y, 3);

		// A finger that begins in the lower third turns nothing.
		Host.SetTouches(new Touch { fingerId = 1, phase = TouchPhase.Began, position = new Vector2(500, 300) });
		// On a screen 1080 high, the lower third lies below y 360, and y 300 falls inside it.
		Host.Frame(0.02f);
		Host.SetTouches(new Touch { fingerId = 1, phase = TouchPhase.Moved, position = new Vector2(600, 700), deltaPosition = new Vector2(100, 400) });
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Host.SetTouches();
		Host.Frame(0.02f);
		Assert.Equal(6f, camera.localEulerAngles.y, 3);

		Host.SetMouse(new Vector3(100, 500, 0), true);
		Host.Frame(0.02f);
		Host.SetMouse(new Vector3(200, 500, 0), true);
		Host.Frame(0.02f);
		Assert.Equal(12f, camera.localEulerAngles.y, 3);
		// The button stays held at the same place for these ten frames, yet the yaw is expected to
		// grow from 12 to 40.
		for (int i = 0; i < 10; i++) Host.Frame(0.02f);
		Assert.Equal(40f, camera.localEulerAngles.y, 3);
		Assert.Equal(0f, camera.localEulerAngles.x, 3);
		Host.SetMouse(new Vector3(0, 500, 0), false);
		Host.Frame(0.02f);
		Host.Frame(0.02f);
		Assert.Equal(40f, camera.localEulerAngles.y, 3);
	}

	[Fact]
	public void ArrowLooksAtTheTargetOfTheLevelAndTask()
	{
		PlayerPrefs.SetInt("LevelID", 3);
		Open("Level");
		Transform arrow = GameObject.Find("Arrow").transform;
		// Task3a lies at (30, 0, 0) from the arrow at the origin, which gives a yaw of 90°. With
		// TaskID 1 the expected target is Task3b at (0, 0, 30), a yaw of 0°.
		Assert.Equal(90f, arrow.localEulerAngles.y, 3);

		PlayerPrefs.SetInt("TaskID", 1);
		Host.Frame(0.02f);
		Assert.Equal(0f, arrow.localEulerAngles.y, 3);
	}
}
