/*
 * Runs Program.Main with commands fed through redirected console input and checks the printed
 * lines, the live objects and the stored preferences. A test may call Run several times; each call
 * loads the menu scene afresh, but PlayerPrefs and Time.timeScale are static and carry over, so
 * the constructor, which xUnit runs before each test, resets them.
 */
using System;
using System.IO;
using System.Linq;
using SelteMex;
using UnityEngine;
using Xunit;

// Drives the example as a player does. One class, so no two tests share the engine at once.
public class GameTests {

	/// <summary>
	/// Four seconds at the menu, then play and level 1, each running one frame, leave the player in
	/// Level_1.
	/// </summary>
	const string Level1 = "wait 4\nplay\nlevel 1\n";

	public GameTests ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Main returns when the StringReader runs out of lines; splitting on newlines leaves a final
	/// empty element.
	/// </summary>
	static string[] Run (string commands)
	{
		var output = new StringWriter ();
		Console.SetIn (new StringReader (commands));
		Console.SetOut (output);
		Program.Main ();
		return output.ToString ().Split (Environment.NewLine);
	}

	static int Count (string[] lines, string line) => lines.Count (l => l == line);

	[Fact]
	public void MenuStartPlaysMusicAndShowsStartImageAfterThreeSeconds ()
	{
		var lines = Run ("wait 2\n");
		Assert.Contains ("MM plays", lines);
		Assert.Contains ("ad screen: Showing Main Menu", lines);
		Assert.NotNull (GameObject.Find ("Load"));
		// The constructor emptied PlayerPrefs, so this 1 must come from the menu's own start-up.
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelUnlocked"));
		// A new Run reloads the menu, so this checks a fresh menu after 200 frames; Find gives
		// null for hidden objects.
		Run ("wait 4\n");
		Assert.Null (GameObject.Find ("Load"));
		Assert.NotNull (GameObject.Find ("StartImage"));
	}

	[Fact]
	public void PlayOpensLevelsUpToLevelUnlocked ()
	{
		PlayerPrefs.SetInt ("LevelUnlocked", 3);
		Assert.Contains ("open: 1 2 3", Run ("wait 4\nplay\n"));
		Assert.Null (GameObject.Find ("StartImage"));
		Assert.NotNull (GameObject.Find ("LS"));
	}

	[Fact]
	public void OpenLevelButtonLoadsItsLevelAndLockedOneNothing ()
	{
		// Level 2 is still locked, so only the level 1 click makes a sound and a load.
		var lines = Run ("wait 4\nplay\nlevel 2\nlevel 1\n");
		Assert.Equal (1, Count (lines, "Selection plays"));
		Assert.DoesNotContain ("scene Level_2 loads", lines);
		Assert.Equal ("Level_1", Application.loadedLevelName);
	}

	[Fact]
	public void BackReloadsTheMenuWithNoReturnAd ()
	{
		var lines = Run ("wait 4\nplay\nback\n");
		Assert.Equal (2, Count (lines, "ad screen: Showing Main Menu"));
		Assert.DoesNotContain (lines, l => l.StartsWith ("interstitial"));
		Assert.NotNull (GameObject.Find ("Load"));
	}

	[Fact]
	public void RateAndMoreAppsOpenTheirPages ()
	{
		var lines = Run ("rate\nmore\n");
		Assert.Contains ("ad screen: Rate us Cliked", lines);
		Assert.Contains ("opens market://details?id=" + AdNetworkID_Android.PACKAGE_NAME, lines);
		Assert.Contains ("opens https://play.google.com/store/apps/developer?id=Sample+Game+Studio", lines);
	}

	[Fact]
	public void TimerCountsDownAndFailsTheLevelAtZero ()
	{
		// "wait 0" runs no frame but still prints the timer line; "wait 70" is 3500 frames.
		var lines = Run (Level1 + "wait 0\nwait 70\n");
		Assert.Contains ("timer 62, wheel 0", lines);
		Assert.Equal (11, Count (lines, "Click plays"));
		Assert.Contains ("FailDialogue shown", lines);
		Assert.False (GameObject.Find ("Click").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0.0001f, Time.timeScale);
	}

	[Fact]
	public void GroundContactFailsTheLevelOnlyForThePlayer ()
	{
		Run (Level1);
		// GetComponent<Collider> on the child finds its WheelCollider, whose object keeps the
		// Untagged tag, so the terrain must ignore it; the ground command uses the truck, tagged
		// Player.
		GameObject.Find ("Terrain").SendMessage ("OnTriggerEnter", GameObject.Find ("WheelCollider").GetComponent<Collider> ());
		Assert.False (GameObject.Find ("Controller").GetComponent<GamePausing> ().Failed);
		Assert.Contains ("FailDialogue shown", Run (Level1 + "ground\n"));
	}

	[Fact]
	public void FinishCompletesTheLevelAndUnlocksOnlyFromTheHighest ()
	{
		var lines = Run (Level1 + "finish\n");
		Assert.Contains ("Finish animation plays", lines);
		Assert.Contains ("CompleteDialogue shown", lines);
		Assert.Contains ("Timer hidden", lines);
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelUnlocked"));
		Run (Level1 + "finish\n");
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelUnlocked"));
		// Once the level has failed, finishing shows no complete dialogue.
		Assert.DoesNotContain ("CompleteDialogue shown", Run (Level1 + "ground\nfinish\n"));
		PlayerPrefs.SetInt ("LevelUnlocked", 18);
		// The last level hides its next button and leaves the unlock count at 18.
		Assert.Contains ("NextButton hidden", Run ("wait 4\nplay\nlevel 18\nfinish\n"));
		Assert.Equal (18, PlayerPrefs.GetInt ("LevelUnlocked"));
	}

	[Fact]
	public void ReturnsAlternateTheInterstitialAndAReloadShowsNone ()
	{
		// finish and a run-out timer each end a level before menu; the final back reloads the menu
		// from the menu itself.
		var lines = Run (Level1 + "finish\nmenu\nwait 4\nplay\nlevel 2\nwait 70\nmenu\nwait 4\nback\n");
		Assert.Equal (new[] { "interstitial: MainMenu", "interstitial: BackToMenu " }, lines.Where (l => l.StartsWith ("interstitial")));
		Assert.Equal (2, Count (lines, "ad screen: User came back to Main Menu"));
		Assert.Equal (6, Count (lines, "MM plays"));
		// The menu's scaled wait runs again after a run-out level.
		Assert.True (Array.LastIndexOf (lines, "Load hidden") > Array.IndexOf (lines, "interstitial: BackToMenu "));
		// BackToMenu sets this to 1, so the test expects the menu to clear it again.
		Assert.Equal (0, PlayerPrefs.GetInt ("ChartBoastPart"));
	}

	[Fact]
	public void PowerPickupHidesOnContact ()
	{
		Assert.Contains ("Power hidden", Run (Level1 + "power\n"));
	}

	[Fact]
	public void WheelTurnsHalfARoundEachSecondAtThirtyRpm ()
	{
		// 30 rpm is half a turn a second, 180 degrees, so two angles printed one second apart
		// differ by 180 within 0.1.
		var angles = Run (Level1 + "rpm 30\nwait 1\nwait 1\n").Where (l => l.StartsWith ("timer")).Select (l => float.Parse (l.Split ("wheel ")[1])).ToArray ();
		Assert.Equal (180f, angles[1] - angles[0], 0.1f);
	}

	[Fact]
	public void TwoDimensionalTriggersSetFlagsWhileAColliderStays ()
	{
		// Runs on the menu, the only scene with the two triggers.
		var lines = Run ("stay\nleave\n");
		Assert.Contains ("LS2 True, LS_Script True", lines);
		Assert.Contains ("LS2 False, LS_Script False", lines);
	}
}
