/*
 * Checks the car selection, paint selection and GameOver scenes that Scenes builds. Prefs set
 * before Open stand for the choices made in earlier scenes, and each press names an object and a
 * message. The checks read the log, the prefs, the loaded scene, and which objects GameObject.Find
 * can see. MoPubAds and GoogleAnalytics only log, so their calls are checked as log lines.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void CarSelectionOpensOnCarOneAndSpinsIt()
	{
		Open("CarSelection");

		// The ad is expected to load before it is shown. IndexOf gives -1 for a missing line,
		// which is why the next line checks the load separately.
		Assert.True(Host.log.IndexOf("MoPubAds loadAd interstitial-on-selection") < Host.log.IndexOf("MoPubAds showAd interstitial-on-selection"));
		Assert.True(Logged("MoPubAds loadAd interstitial-on-selection"));
		Assert.Equal("Car1", Shown("Car1", "Car2", "Car3"));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeModeCarID"));
		Transform car = GameObject.Find("Car1").transform;
		float before = car.localEulerAngles.y;
		// One second of game time is expected to turn Car1 by 90° about y.
		Host.Frame(1);
		Assert.Equal(90f, car.localEulerAngles.y - before, 3);
	}

	[Fact]
	public void BrowsingShowsOneCarAtATimeWithinOneToThree()
	{
		Open("CarSelection");
		string[] cars = { "Car1", "Car2", "Car3", "Indicator1", "Indicator2", "Indicator3" };

		Press("CarSelection", "OnNext");
		Assert.Equal("Car2 Indicator2", Shown(cars));
		Assert.Equal(2, PlayerPrefs.GetInt("FreeModeCarID"));
		Press("CarSelection", "OnNext");
		// This press goes past car 3 and is expected to change nothing.
		Press("CarSelection", "OnNext");
		Assert.Equal("Car3 Indicator3", Shown(cars));
		Assert.Equal(3, PlayerPrefs.GetInt("FreeModeCarID"));
		// OnSpecsClicked takes a value, here true.
		Press("CarSelection", "OnSpecsClicked", true);
		Assert.Equal("SpecsPanel3", Shown("SpecsPanel1", "SpecsPanel2", "SpecsPanel3"));
		Press("CarSelection", "OnCrossedBtnClicked");
		Assert.Equal("", Shown("SpecsPanel1", "SpecsPanel2", "SpecsPanel3"));

		Press("CarSelection", "OnPrev");
		Assert.Equal("Car2 Indicator2", Shown(cars));
		Press("CarSelection", "OnPrev");
		// The third OnPrev goes past car 1 and is expected to leave car 1 shown.
		Press("CarSelection", "OnPrev");
		Assert.Equal("Car1 Indicator1", Shown(cars));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeModeCarID"));
	}

	[Theory]
	[InlineData("OnBack", 0, "MainMenu")]
	[InlineData("OnSelect", 0, "LevelSelection")]
	[InlineData("OnSelect", 1, "FreeMode")]
	public void LeavingTheCarSelectionLoadsTheNextScene(string button, int freeMode, string scene)
	{
		// With FreeMode 0 a selection is expected to load LevelSelection, and with 1 it is
		// expected to load FreeMode.
		PlayerPrefs.SetInt("FreeMode", freeMode);
		Open("CarSelection");

		Press("CarSelection", button);

		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void PaintFollowsTheButtonsWithinBoundsAndIsStored()
	{
		Open("VehicleSelection");
		VehicleSelection selection = GameObject.Find("VehicleSelection").GetComponent<VehicleSelection>();
		string[] bars = { "Strength1", "Strength2", "Strength3" };
		Assert.Equal("Strength1", Shown(bars));

		Press("VehicleSelection", "rightBtnClick");
		Assert.Same(selection.mainTexture[1], selection.carBodyrender.material.mainTexture);
		Assert.Equal("Strength2", Shown(bars));
		// The paint index runs from 0 to 2, so the third right press and the third left press are
		// expected to stop at the bound.
		Press("VehicleSelection", "rightBtnClick");
		Press("VehicleSelection", "rightBtnClick");
		Assert.Same(selection.mainTexture[2], selection.carBodyrender.material.mainTexture);
		Assert.Equal("Strength3", Shown(bars));
		Press("VehicleSelection", "leftBtnClick");
		Press("VehicleSelection", "leftBtnClick");
		Press("VehicleSelection", "leftBtnClick");
		Assert.Same(selection.mainTexture[0], selection.carBodyrender.material.mainTexture);
		Assert.Equal("Strength1", Shown(bars));
		Press("VehicleSelection", "rightBtnClick");
		Press("VehicleSelection", "selectBtnClick");

		// There are eight presses in all, and each is expected to log one click from the camera's
		// AudioSource.
		Assert.Equal(8, Host.log.Count(l => l == "AudioSource on Main Camera plays click"));
		// Index 1 is the paint shown when select was pressed.
		Assert.Equal(1, PlayerPrefs.GetInt("VehicleTexture"));
		Assert.Equal("LevelSelectionScene", Application.loadedLevelName);

		Open("VehicleSelection");
		Press("VehicleSelection", "backtBtnClick");
		// The flag is static, so it keeps its value across the scene load.
		Assert.True(VehicleSelection.isBackButtonPressed);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("TrafficSignalViolation", "TrafficSignalViolation")]
	[InlineData("Time'sUp", "TimesUp")]
	[InlineData("LevelComplete", "LevelComplete")]
	[InlineData("Crashed", "LevelFail")]
	public void ResultScreenShowsThePanelOfTheStoredResult(string result, string panel)
	{
		// Time'sUp maps to the TimesUp panel and Crashed to LevelFail; the other two results match
		// their panel names.
		PlayerPrefs.SetString("GameOver", result);
		// FreeMode 1 is expected to read 2 once the result screen opens.
		PlayerPrefs.SetInt("FreeMode", 1);

		Open("GameOver");

		Assert.Equal(panel, Shown("LevelComplete", "LevelFail", "TimesUp", "TrafficSignalViolation"));
		Assert.True(Logged("GoogleAnalytics view Game_Dialogue"));
		Assert.True(Logged("MoPubAds showAd interstitial-on-gameplay-end"));
		Assert.True(Logged("MoPubAds showBanner"));
		Assert.Equal("RemoveAdsButton", Shown("RemoveAdsButton"));
		Assert.Equal(2, PlayerPrefs.GetInt("FreeMode"));
	}

	[Theory]
	[InlineData(3, 3, 4, "NextButton")]
	[InlineData(2, 5, 5, "NextButton")]
	[InlineData(10, 10, 11, "")]
	public void LevelCompleteUnlocksOnlyFromTheHighestUnlockedLevel(int level, int unlocked, int unlockedAfter, string next)
	{
		// Only a level equal to UnlockedLevel unlocks the next one: level 3 of 3 gives 4, and
		// level 2 of 5 leaves 5. Level 10 of 10 still gives 11 but is expected to hide the Next
		// button.
		PlayerPrefs.SetString("GameOver", "LevelComplete");
		PlayerPrefs.SetInt("LevelID", level);
		PlayerPrefs.SetInt("UnlockedLevel", unlocked);

		Open("GameOver");

		Assert.Equal(unlockedAfter, PlayerPrefs.GetInt("UnlockedLevel"));
		Assert.Equal(next, Shown("NextButton"));
	}

	[Fact]
	public void ResultButtonsLeaveOrReplayTheLevelBeforeGameOver()
	{
		PlayerPrefs.SetInt("LevelID", 4);
		Open("GameOver");
		// OnReview is expected to store RateUs as 1 without leaving the scene.
		Press("GameOver", "OnReview");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUs"));
		Press("GameOver", "OnHome");
		Assert.Equal("LevelSelection", Application.loadedLevelName);

		Open("GameOver");
		VehicleDamage.count = -1;
		// Restart is expected to load Level, which is index 4, the scene just before GameOver at
		// 5. It resets the damage count from -1 to 4 and keeps LevelID at 4.
		Press("GameOver", "OnRestart");
		Assert.Equal(4, VehicleDamage.count);
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(4, PlayerPrefs.GetInt("LevelID"));

		Open("GameOver");
		// OnNext is expected to move LevelID from 4 to 5 and load Level.
		Press("GameOver", "OnNext");
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Equal(5, PlayerPrefs.GetInt("LevelID"));
	}

	[Fact]
	public void RemovedAdsAreNeitherLoadedNorShown()
	{
		// With RemoveAds at 1, no MoPubAds call is expected in any of these scenes, and the
		// remove-ads button is expected to be hidden.
		PlayerPrefs.SetInt(MoPubAds._RemoveAdPrefs, 1);

		Open("CarSelection");
		Open("Level");
		Press("UIManager", "OnRestart");
		Press("UIManager", "gotoMainMenu");
		Open("GameOver");

		Assert.DoesNotContain(Host.log, l => l.StartsWith("MoPubAds"));
		Assert.Equal("", Shown("RemoveAdsButton"));
	}
}
