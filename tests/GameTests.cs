/*
 * Runs the game's scenes through text commands and checks the objects, prefs, time scale and
 * console output that follow. Each test starts from Open or Level, which reset shared static state
 * before loading a scene, so the order of steps inside a test matters but tests do not depend on
 * each other. Do feeds each command line to Program.Do in order, Output does the same while
 * capturing what the commands print, and the small lookups read objects by name from
 * Engine.Objects. Waits are given in seconds, and later checks depend on how much time earlier
 * waits have already added.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Drives the game as the example does: the example's scenes and commands.</summary>
public class GameTests
{
	// A new install: no prefs, robot 1, nothing chosen or done yet.
	static void Open (string scene, int robot = 1)
	{
		// Scenes are registered before anything else, and the scene is opened only as the last
		// step, so whatever runs when the scene loads sees cleared prefs, a time scale of 1, an
		// Android platform, no skybox, no current level and the requested robot.
		Scenes.Register ();
		Engine.Prefs.Clear ();
		Engine.Quit = false;
		Time.timeScale = 1;
		Application.platform = RuntimePlatform.Android;
		RenderSettings.skybox = null;
		LevelManager.Instance.currentLevel = null;
		excavatorselectionscript.robot = robot;
		Do ("open " + scene);
	}

	/// <summary>
	/// Always goes through the level select scene, so the level is started the same way the
	/// OpenLevel button starts it, with the robot's rules applied.
	/// </summary>
	static void Level (int number, int robot = 1)
	{
		Open ("LevelSelection", robot);
		Do ("tap OpenLevel " + number);
	}

	/// <summary>
	/// Lines run one after another, so a "wait" only sees the state left by the commands before it.
	/// </summary>
	static void Do (params string[] lines)
	{
		foreach (var line in lines)
			Program.Do (line);
	}

	static string Output (params string[] lines)
	{
		// The old writer is put back in the finally block, so a command that throws does not leave
		// later tests writing into this StringWriter.
		var console = Console.Out;
		var output = new StringWriter ();
		Console.SetOut (output);
		try {
			Do (lines);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	/// <summary>
	/// Counts non-overlapping occurrences: "aXbXc" split on "X" gives three pieces, so the count is
	/// 2; text without the part gives 0.
	/// </summary>
	static int Count (string text, string part) => text.Split (part).Length - 1;
	/// <summary>
	/// First throws when no object has that name, and if two objects share a name the first one in
	/// Engine.Objects wins.
	/// </summary>
	static GameObject Get (string name) => Engine.Objects.First (o => o.name == name);
	static GameObject Child (string name, int index) => Get (name).transform.GetChild (index).gameObject;
	static bool Active (string name) => Get (name).activeSelf;
	static string Text (string name) => Get (name).GetComponent<Text> ().text;
	/// <summary>
	/// Reads the name of the HealthBar sprite, which the tests use to see whether a robot face or a
	/// car face is showing.
	/// </summary>
	static string Face () => Get ("HealthBar").GetComponent<Image> ().sprite.name;

	[Fact]
	public void MainMenuPlayFlashesThenOpensLevelSelectFirstAndRobotSelectAfterLevelOne ()
	{
		Open ("MainMenu");
		// Button colour timeline: gray right after the click, white again at 0.25 s, still scene 0
		// then, and scene 2 loaded by 0.55 s in total.
		Do ("click 400 300");
		Assert.Equal (Color.gray, Get ("Play").GetComponent<SpriteRenderer> ().color);
		Do ("wait 0.25");
		Assert.Equal (Color.white, Get ("Play").GetComponent<SpriteRenderer> ().color);
		Assert.Equal (0, Application.loadedLevel);
		Do ("wait 0.3");
		Assert.Equal (2, Application.loadedLevel);

		Open ("MainMenu");
		// The flag is set after the scene has opened, so only the Play click reads it, and that
		// click loads scene 1.
		PlayerPrefs.SetInt ("1stlevelComplete", 1);
		Do ("click 400 300", "wait 0.55");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MoreAndFeedbackOpenTheStorePageAndTheMail ()
	{
		Open ("MainMenu");
		var output = Output ("click 200 100", "click 600 100");
		Assert.Contains ("OpenURL market://", output);
		Assert.Contains ("OpenURL mailto:", output);
	}

	[Fact]
	public void BackKeyOnAndroidOpensTheExitDialogWhoseNoClosesAndYesQuits ()
	{
		Open ("MainMenu");
		// On a non-Android platform Escape opens nothing, so the click at 500,200 that quits later
		// in this test does nothing here.
		Application.platform = RuntimePlatform.LinuxEditor;
		Do ("key Escape", "click 500 200");
		Assert.False (Active ("ExitDialog"));
		Assert.False (Engine.Quit);

		Application.platform = RuntimePlatform.Android;
		Assert.Contains ("Ad: ShowInterstitial", Output ("key Escape"));
		Assert.True (Active ("ExitDialog"));
		// Closing the dialog with the click at 300,200 asks for the next interstitial, so another
		// one is ready for the next Escape.
		Assert.Contains ("Ad: RequestInterstitial", Output ("click 300 200"));
		Assert.False (Active ("ExitDialog"));
		Do ("key Escape", "click 500 200");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void LevelSelectUnlocksTheSavedProgressClampedToOneAndTwenty ()
	{
		Open ("LevelSelection");
		// On a fresh install the saved progress is 1. For each level, child 0 is active exactly
		// when the button is disabled: level 1 is open and level 2 is locked.
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.False (Child ("Level1", 0).activeSelf);
		Assert.True (Get ("Level1").GetComponent<Button> ().enabled);
		Assert.True (Child ("Level2", 0).activeSelf);
		Assert.False (Get ("Level2").GetComponent<Button> ().enabled);

		// 21 is above the top level, so reopening the scene writes back 20 and level 20 shows as
		// open.
		PlayerPrefs.SetInt ("LevelOpen", 21);
		Do ("open LevelSelection");
		Assert.Equal (20, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.False (Child ("Level20", 0).activeSelf);
		Assert.True (Get ("Level20").GetComponent<Button> ().enabled);
	}

	[Fact]
	public void OpenLevelPlaysWhatTheRobotMayAndRefusesTheRest ()
	{
		Level (3, 2);
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (3, LevelManager.Instance.currentLevel.levelNumber);

		Open ("LevelSelection", 2);
		// The refusal turns on child 1 of the refused level's button and loads nothing.
		Assert.Contains ("You can not play this level with this player!", Output ("tap OpenLevel 1"));
		Assert.True (Child ("Level1", 1).activeSelf);
		// The robot is changed without reopening the scene, so the next taps are checked against
		// robot 6. Level 3 is refused with child 1 shown, level 16 does not show it, and
		// afterwards no level has been made current and Loading is still off.
		excavatorselectionscript.robot = 6;
		Do ("tap OpenLevel 3", "tap OpenLevel 16");
		Assert.True (Child ("Level3", 1).activeSelf);
		Assert.False (Child ("Level16", 1).activeSelf);
		Assert.False (Active ("Loading"));
		Assert.Null (LevelManager.Instance.currentLevel);

		Do ("tap backlevel");
		Assert.Equal (0, Application.loadedLevel);
		Open ("LevelSelection");
		Do ("tap ExitGame");
		Assert.True (Engine.Quit);
	}

	[Fact]
	public void LevelSetUpPicksTheRobotItsSpawnPointEnemiesFaceAndRifle ()
	{
		// Level 5 with robot 4: the player spawns at PlayerSpawn2, only enemy spawns 3 and 4 are
		// active, the sky is CitySky, the face is RobotFace4 and the rifle is RedGun.
		Level (5, 4);
		var robot = Get ("Robot4");
		Assert.Same (robot, Get ("GameController").GetComponent<JoystickEvent> ().person);
		Assert.Same (robot, Get ("GameManager").GetComponent<EnemySpawner> ().Player);
		Assert.Equal (Get ("PlayerSpawn2").transform.position, robot.transform.position);
		Assert.Equal (Get ("PlayerSpawn2").transform.rotation, robot.transform.rotation);
		Assert.True (Active ("EnemySpawn3") && Active ("EnemySpawn4"));
		Assert.False (Active ("EnemySpawn0"));
		Assert.Equal ("CitySky", RenderSettings.skybox.name);
		Assert.Equal ("RobotFace4", Face ());
		Assert.Same (robot.transform, Get ("MiniMap").GetComponent<MapCanvasController> ().playerTransform);
		Do ("tap Play", "tap GunPickAndHolster");
		Assert.True (Active ("RedGun"));
	}

	[Fact]
	public void PlayShowsHudAndControlsFollowsThePlayerAndStartsTheSpawners ()
	{
		Level (4);
		var manager = Get ("GameManager");
		// The spawners stay off until Play, so nothing spawns while the mission dialog is showing.
		Assert.False (manager.GetComponent<EnemySpawner> ().enabled);
		Do ("tap Play");
		Assert.True (manager.GetComponent<EnemySpawner> ().enabled);
		Assert.True (manager.GetComponent<TankSpawner> ().enabled);
		Assert.True (manager.GetComponent<PlayerSpawner> ().enabled);
		Assert.False (Active ("MissionDialog"));
		Assert.True (Active ("HealthBar") && Active ("Controls1") && Active ("Robot1"));
		Assert.True (Active ("Timer") && Active ("EnemyCount"));
		Assert.True (Get ("MiniMap").GetComponent<Image> ().enabled && Get ("PlayerIcon").GetComponent<Image> ().enabled);
		// The camera sits exactly at the robot's third child, so that child acts as the follow
		// point.
		Assert.Equal (Get ("Robot1").transform.GetChild (2).position, Get ("MainCamera").transform.position);
	}

	[Fact]
	public void HudShowsSecondsCashKillsAndTheTarget ()
	{
		Level (4);
		PlayerPrefs.SetInt ("myCash", 250);
		Do ("set CustomContoller.enemyCounter 2");
		// These are level 4's values before Play: 160 seconds on the clock, cash read from prefs,
		// and a target of 5 shown with a leading slash.
		Assert.Equal ("160", Text ("TimeText"));
		Assert.Equal ("250", Text ("CashText"));
		Assert.Equal ("2", Text ("EnemiesKilled"));
		Assert.Equal ("/ 5", Text ("TotalEnemies"));
	}

	[Fact]
	public void KillsWinTheLevelPayTheCoinsAndUnlockTheNextButNeverLower ()
	{
		Level (3);
		// Level 3 needs 3 kills: with 2 kills the win dialog is still hidden after 2.5 s, and with
		// 3 it opens.
		Do ("tap Play", "set CustomContoller.enemyCounter 2", "wait 2.5");
		Assert.False (Active ("WinDialog"));
		Do ("set CustomContoller.enemyCounter 3", "wait 2.5");
		Assert.True (Active ("WinDialog"));
		// A win adds 300 to myCash, which starts at 0 after the prefs are cleared; the replay win
		// below brings it to 600.
		Assert.Equal (300, PlayerPrefs.GetInt ("myCash"));
		Assert.Equal (4, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.Equal (1, PlayerPrefs.GetInt ("1stlevelComplete"));
		Assert.Equal (0, Time.timeScale);

		// Unlocking only raises progress: a saved 10 stays 10 after level 3 is won again.
		PlayerPrefs.SetInt ("LevelOpen", 10);
		Do ("tap Replay", "tap Play", "set CustomContoller.enemyCounter 3", "wait 2.5");
		Assert.True (Active ("WinDialog"));
		Assert.Equal (10, PlayerPrefs.GetInt ("LevelOpen"));
		Assert.Equal (600, PlayerPrefs.GetInt ("myCash"));
	}

	[Fact]
	public void LevelTwoWinsOnFourRobotsWokenByThePlayerThenSkipSlidesTheDialogOut ()
	{
		Level (2);
		Assert.Same (Get ("Robot1"), Get ("GameController").GetComponent<JoystickEvent> ().person);
		Do ("tap Play");
		Assert.True (Get ("Activator1").GetComponent<MapMarker> ().isActive);
		// Only the player robot counts: Activator4 touched by ParkedCar leaves EndDialog parked
		// off screen at x 810.
		Do ("touch Activator1 Robot1", "touch Activator2 Robot1", "touch Activator3 Robot1", "touch Activator4 ParkedCar", "wait 2");
		Assert.Equal (810, Get ("EndDialog").transform.localPosition.x);
		// The fourth robot touch wakes SleepingRobot4 and slides EndDialog to x 0 within 1.6 s,
		// but the win dialog waits for Skip, which moves EndDialog on to x -810.
		Do ("touch Activator4 Robot1", "wait 1.6");
		Assert.True (Active ("SleepingRobot4"));
		Assert.Equal (0, Get ("EndDialog").transform.localPosition.x);
		Assert.False (Active ("WinDialog"));
		Do ("tap Skip", "wait 1.6");
		Assert.Equal (-810, Get ("EndDialog").transform.localPosition.x);
		Assert.True (Active ("WinDialog"));
	}

	[Fact]
	public void LevelOneStartsOnFootAndPicksUpTheCar ()
	{
		Level (1);
		var player = Get ("Player");
		Assert.True (player.activeSelf && Active ("Car1") && Active ("FirstLevelMessage"));
		// The car's sixth child carries a LineRenderer that starts disabled.
		Assert.False (Child ("Car1", 5).GetComponent<LineRenderer> ().enabled);
		Assert.Equal ("RobotFace7", Face ());
		Do ("tap Play");
		Assert.True (Active ("Controls7"));
		Assert.True (Get ("ParkedCar").GetComponent<MapMarker> ().isActive);
		Assert.Same (player.transform.GetChild (2), Get ("MainCamera").GetComponent<CameraFollow> ().target);

		// Picking up the car removes ParkedCar, hides the player and their controls, points the
		// car camera and minimap at Car1, turns off the main camera and moves the map marker to
		// Destination.
		Do ("tap btnCarPick");
		Assert.Null (GameObject.Find ("ParkedCar"));
		Assert.False (player.activeSelf || Active ("Controls7"));
		Assert.True (Get ("Destination").GetComponent<MapMarker> ().isActive);
		Assert.Same (Get ("Car1").transform, Get ("CarCamera").GetComponent<RCC_Camera> ().playerCar);
		Assert.Same (Get ("Car1").transform, Get ("MiniMap").GetComponent<MapCanvasController> ().playerTransform);
		Assert.False (Get ("MainCamera").GetComponent<Camera> ().enabled);
	}

	[Fact]
	public void LevelOneEndVideoSwitchesItsActorsOnTimeThenWins ()
	{
		Level (1);
		// Total times on the video timeline: setup by 0.4 s, actor 0 replaced by actor 1 at 2.5 s,
		// shooting passed from actor 2 to actor 3 at 5.0 s, actor 1 idle at 8.0 s, and the win
		// dialog at 10.5 s.
		Do ("tap Play", "set PLayerFireController.isDone true", "wait 0.4");
		Assert.Equal (Get ("VideoPlayerPoint").transform.position, Get ("Player").transform.position);
		Assert.True (Active ("VideoActor0") && Active ("VideoActor2") && Active ("VideoActor3"));
		Assert.False (Active ("Car1"));
		Assert.Equal (Get ("VideoView").transform.position, Get ("MainCamera").transform.position);
		Do ("wait 2.1");
		Assert.False (Active ("VideoActor0"));
		Assert.True (Active ("VideoActor1"));
		Do ("wait 2.5");
		Assert.False (Get ("VideoActor2").GetComponent<VideoShooting> ().enabled);
		Assert.True (Get ("VideoActor3").GetComponent<VideoShooting> ().enabled);
		Do ("wait 3");
		Assert.Equal ("Idle", Get ("VideoActor1").GetComponent<Animator> ().state);
		Assert.False (Active ("WinDialog"));
		Do ("wait 2.5");
		Assert.True (Active ("WinDialog"));

		// A replay starts over: level 1's task is not done yet.
		Do ("tap Replay", "wait 1");
		Assert.False (Active ("WinDialog") || Active ("VideoActor0"));
	}

	[Fact]
	public void CountdownRunsOnlyAfterPlayOnTimedLevels ()
	{
		Level (3);
		Do ("wait 1");
		// Before Play the clock does not move: level 3 still shows 150 after a second. After Play
		// and one more second it shows 148.
		Assert.Equal ("150", Text ("TimeText"));
		Do ("tap Play", "wait 1");
		Assert.Equal ("148", Text ("TimeText"));

		Level (5);
		Do ("tap Play", "wait 1");
		// Level 5 is untimed: its clock stays at 170, the Timer is hidden and PlayerSpawner stays
		// off after Play.
		Assert.Equal ("170", Text ("TimeText"));
		Assert.False (Active ("Timer"));
		Assert.False (Get ("GameManager").GetComponent<PlayerSpawner> ().enabled);
	}

	[Fact]
	public void TimeOutShowsTheTimeDialogAndTheInterstitialOnce ()
	{
		Open ("LevelSelection");
		// levels[2] is level 3 because the list is zero-based. Its half-second limit runs out
		// during the first wait, and the test checks that the second wait does not show another
		// interstitial.
		Get ("Canvas").GetComponent<SelectionScene> ().levels [2].Time = 0.5f;
		Do ("tap OpenLevel 3", "tap Play");
		var output = Output ("wait 1", "wait 1");
		Assert.True (Active ("TimeDialog"));
		Assert.Equal (1, Count (output, "Ad: ShowInterstitial"));
		Assert.Equal (0, Time.timeScale);
		Assert.False (Active ("Controls1"));
	}

	[Fact]
	public void LevelFailedShowsTheReasonHidesControlsAndStopsTime ()
	{
		Level (3);
		Do ("tap Play", "tap LevelFailed Robot destroyed");
		Assert.True (Active ("LoseDialog"));
		Assert.Equal ("Robot destroyed", Text ("Reason"));
		Assert.False (Active ("Controls1") || Active ("HealthBar"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndTheClockAndResumeBringsBothBackWithTheControls ()
	{
		Level (3);
		Do ("tap Play", "tap PauseGame");
		// Pause sets the time scale to a very small value above zero, not to zero, and the clock
		// does not move while paused.
		Assert.InRange (Time.timeScale, 1e-7f, 1e-5f);
		Assert.True (Active ("PauseDialog"));
		Assert.False (Active ("Controls1"));
		var clock = Text ("TimeText");
		Do ("wait 1");
		Assert.Equal (clock, Text ("TimeText"));
		Do ("tap ResumeGame", "wait 1");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("PauseDialog"));
		Assert.True (Active ("Controls1"));
		// After resume exactly one second comes off the clock saved during the pause.
		Assert.Equal (int.Parse (clock) - 1, int.Parse (Text ("TimeText")));
	}

	[Fact]
	public void ReplayReloadsTheLevelNextLevelOpensLevelSelectAndHomeTheMenu ()
	{
		Level (3);
		// Replay reloads scene 3 with the kill count back at 0 and the mission dialog showing
		// again.
		Do ("tap Play", "set CustomContoller.enemyCounter 2", "tap Replay");
		Assert.Equal (3, Application.loadedLevel);
		Assert.True (Active ("MissionDialog"));
		Assert.Equal ("0", Text ("EnemiesKilled"));
		Do ("tap NextLevel");
		Assert.Equal (2, Application.loadedLevel);
		Level (3);
		Do ("tap Home");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void TransformTurnsTheRobotIntoItsCarAndBackAtTheSameHeight ()
	{
		Level (4, 3);
		var robot = Get ("Robot3");
		var start = robot.transform.position;
		Do ("tap Play", "tap Transform", "wait 0.4");
		var car = Get ("Car3");
		Assert.False (robot.activeSelf);
		Assert.True (car.activeSelf && Active ("CarCanvas") && Child ("Controls3", 9).activeSelf);
		// The car appears one unit above the robot's start height, and turning back puts the robot
		// at its exact start position.
		Assert.Equal (start.y + 1, car.transform.position.y);
		Assert.Same (car.transform, Get ("CarCamera").GetComponent<RCC_Camera> ().playerCar);
		Assert.Equal ("CarFace3", Face ());

		Do ("tap Transform", "wait 0.1");
		Assert.True (robot.activeSelf);
		Assert.False (car.activeSelf || Active ("CarCanvas"));
		Assert.Equal (start, robot.transform.position);
		Assert.Equal ("RobotFace3", Face ());
		Assert.Equal (robot.transform.GetChild (2).position, Get ("MainCamera").transform.position);
	}

	[Fact]
	public void CarTurnsIntoTheFlyingCarFollowedByTheMainCameraAndBack ()
	{
		Level (4, 3);
		Do ("tap Play", "tap Transform", "wait 0.4", "tap TransformIntoFlyingCar");
		var flying = Get ("FlyingCar3");
		Assert.True (flying.activeSelf && Child ("Controls3", 6).activeSelf);
		// In the flying car, Controls3 child 6 is shown and child 3 is hidden, CarCamera is turned
		// off, and the main camera takes over, following the flying car's third child.
		Assert.False (Active ("Car3") || Active ("CarCamera") || Child ("Controls3", 3).activeSelf);
		Assert.Equal (Get ("Car3").transform.position.y + 1, flying.transform.position.y);
		Assert.Equal (flying.transform.GetChild (2).position, Get ("MainCamera").transform.position);
		Assert.Same (flying.transform, Get ("MiniMap").GetComponent<MapCanvasController> ().playerTransform);

		Do ("tap TransformIntoFlyingCar");
		Assert.True (Active ("Car3") && Active ("CarCamera") && Child ("Controls3", 3).activeSelf);
		Assert.False (flying.activeSelf);
	}

	[Fact]
	public void RiflePickMovesTheCameraToTheFirePoseAndHolsterRestoresIt ()
	{
		Level (3, 5);
		// Target is the camera point under the robot. Its local pose is saved so the test can
		// check that holstering puts it back exactly.
		var target = Get ("Robot5").transform.GetChild (2);
		var position = target.localPosition;
		var angles = target.localEulerAngles;
		Do ("tap Play", "tap GunPickAndHolster");
		Assert.True (Active ("GrayGun") && Get ("Robot5").GetComponent<PlayerDeath> ().isPickedKid);
		// Picking up the rifle moves the camera point to (0.6, 2, -2.5), swaps the button sprite
		// to Holster and shows Controls5 child 4.
		Assert.Equal (new Vector3 (0.6f, 2, -2.5f), target.localPosition);
		Assert.Equal ("Holster", Child ("Controls5", 2).GetComponent<Image> ().sprite.name);
		Assert.True (Child ("Controls5", 4).activeSelf);

		Do ("tap GunPickAndHolster");
		Assert.False (Active ("GrayGun") || Child ("Controls5", 4).activeSelf);
		Assert.Equal (position, target.localPosition);
		Assert.Equal (angles, target.localEulerAngles);
		Assert.Equal ("Pick", Child ("Controls5", 2).GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void InfoScalesTheDialogInAndCrossOut ()
	{
		Level (3);
		Do ("tap Play", "tap Info", "wait 0.6");
		// The dialog grows to full size within 0.6 s and shrinks back to zero in x and y within
		// 0.3 s after Cross, while z stays at 1 both times.
		Assert.Equal (new Vector3 (1, 1, 1), Get ("InfoDialog").transform.localScale);
		Assert.False (Active ("Controls1"));
		Do ("tap Cross", "wait 0.3");
		Assert.Equal (new Vector3 (0, 0, 1), Get ("InfoDialog").transform.localScale);
		Assert.True (Active ("Controls1"));
	}

	[Fact]
	public void PathShowDrawsLinesBetweenThePathsChildPoints ()
	{
		Level (3);
		var output = Output ("gizmos");
		// Three lines join the path's points in order: the first from (0,0,0) to (10,0,5) and the
		// last from (20,0,10) to (30,0,15).
		Assert.Equal (3, Count (output, "Gizmos.DrawLine"));
		Assert.Contains ("Gizmos.DrawLine (0, 0, 0) (10, 0, 5)", output);
		Assert.Contains ("Gizmos.DrawLine (20, 0, 10) (30, 0, 15)", output);
	}

	[Fact]
	public void RobotSelectCameraTurnsPointEightDegreesAFrame ()
	{
		Open ("RobotSelection");
		var before = Get ("MainCamera").transform.localEulerAngles.y;
		Do ("wait 0.2");
		// The camera turns 8 degrees in total over the 0.2 s wait, checked to three decimal
		// places.
		Assert.Equal (before + 8, Get ("MainCamera").transform.localEulerAngles.y, 3);
	}
}
