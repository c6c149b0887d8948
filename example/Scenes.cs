// The engine's part of the scenes: builds the build list's four scenes in code, as Unity would load
// them from scene files, with the objects, children, components and inspector values the scripts use.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	public static void Register ()
	{
		// Clearing first lets Register run again without duplicates. The add order gives the build
		// index, 0 to 3, which Load (0) and LoadScene by name both rely on.
		Engine.Scenes.Clear ();
		Engine.Scenes.Add (("MainMenu", MainMenu));
		Engine.Scenes.Add (("RobotSelection", RobotSelection));
		Engine.Scenes.Add (("LevelSelection", LevelSelection));
		Engine.Scenes.Add (("GamePlay", GamePlay));
	}

	static GameObject Obj (string name, GameObject parent = null, bool active = true, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject (name);
		// The position is set as local, and Transform adds the parent's position to it, so a child
		// of ExitDialog ends up at world z -1.
		go.transform.parent = parent?.transform;
		go.transform.localPosition = new Vector3 (x, y, z);
		// During a scene build Engine.Wake returns early, so Awake waits until Load has finished
		// building.
		go.SetActive (active);
		return go;
	}

	/// <summary>
	/// Returns the GameObject rather than the component, so calls nest: With&lt;A&gt;
	/// (With&lt;B&gt; (go)).
	/// </summary>
	static GameObject With<T> (GameObject go) where T : Component, new ()
	{
		go.AddComponent<T> ();
		return go;
	}

	static GameObject Disabled<T> (GameObject go) where T : Behaviour, new ()
	{
		// Engine sends Start and Update only to enabled scripts. Wake still sends Awake, because
		// it doesn't check enabled.
		go.AddComponent<T> ().enabled = false;
		return go;
	}

	static void MainMenu ()
	{
		var menu = With<Camera> (Obj ("MainCamera", z: -10)).AddComponent<MainMenuButtonScript> ();
		menu.playButton = MenuButton ("Play", null, 400, 300);
		menu.moreButton = MenuButton ("More", null, 200, 100);
		menu.feedBack = MenuButton ("Feedback", null, 600, 100);
		menu.exitDailog = Obj ("ExitDialog", active: false, z: -1);
		// Yes and No answer clicks only while ExitDialog is active, because Raycast skips objects
		// that aren't active in the hierarchy.
		menu.no = MenuButton ("No", menu.exitDailog, 300, 200);
		menu.yes = MenuButton ("Yes", menu.exitDailog, 500, 200);
	}

	// A sprite whose collider covers 160 x 60 screen pixels around (x, y).
	static GameObject MenuButton (string name, GameObject parent, float x, float y)
	{
		var go = With<Collider> (With<SpriteRenderer> (Obj (name, parent, x: x, y: y)));
		// This scale is the box that Raycast tests: a click at (480, 300) hits Play, since |480 -
		// 400| = 80 ≤ 160 / 2.
		go.transform.localScale = new Vector3 (160, 60, 1);
		return go;
	}

	static void RobotSelection ()
	{
		With<cuberotatecamera> (With<Camera> (Obj ("MainCamera")));
	}

	static void LevelSelection ()
	{
		var canvas = Obj ("Canvas");
		var select = canvas.AddComponent<SelectionScene> ();
		select.levels = Levels ();
		for (int i = 1; i <= 20; i++) {
			// Each level button starts disabled, with child 0 Lock shown and child 1 WrongRobot
			// hidden.
			var level = Disabled<Button> (With<Image> (Obj ("Level" + i, canvas)));
			Obj ("Lock", level);
			Obj ("WrongRobot", level, false);
		}
		// Loading starts inactive, so LoadingScript's Start, which loads GamePlay, waits until the
		// object is shown.
		select.Loading = With<LoadingScript> (Obj ("Loading", canvas, false));
	}

	// LevelManager's constructor is private: the entries are made as Unity's serializer makes them.
	// Level 1 ends with the video, level 2 with the dialog, level 4 has the helper, level 5 is untimed.
	static LevelManager[] Levels ()
	{
		return Enumerable.Range (1, 20).Select (n => {
			var level = (LevelManager) Activator.CreateInstance (typeof (LevelManager), true);
			level.levelNumber = n;
			// Integer division sets the counts. Level 3 has 2 + 1 = 3 enemies. Level 8 has 6
			// enemies with 3 at first, 2 tanks with 1 at first, 200 s and 800 coins.
			level.NumOfEnemies = n < 3 ? 0 : 2 + n / 2;
			level.NumOfInitialEnemies = Math.Min (level.NumOfEnemies, 3);
			level.EnemieSpawnWait = 5;
			level.NumOfTanks = n / 4;
			level.NumOfInitialTanks = Math.Min (level.NumOfTanks, 1);
			level.TankSpawnWait = 10;
			level.isPlayerHelper = n == 4;
			level.Time = 120 + 10 * n;
			level.isEnableTime = n != 5;
			level.CoinsOnComplete = 100 * n;
			level.willEndWithVideo = n == 1;
			level.endVideoTime = n == 1 ? 8 : 0;
			level.willEndWithDailog = n == 2;
			level.completeDialogArivalTime = 2;
			level.MissionStatement = n == 1 ? "Reach the car and drive it to the destination" : n == 2 ? "Wake the four robots" : "Destroy every enemy";
			return level;
		}).ToArray ();
	}

	static void GamePlay ()
	{
		// One object carries both scripts, and the rest of this method fills CustomContoller's
		// inspector fields.
		var c = With<JoystickEvent> (Obj ("GameController")).AddComponent<CustomContoller> ();
		var hud = Obj ("HUD");
		c.totalEnemies = With<Text> (Obj ("TotalEnemies", hud));
		c.EnemiesKilled = With<Text> (Obj ("EnemiesKilled", hud));
		c.timeText = With<Text> (Obj ("TimeText", hud));
		c.cashText = With<Text> (Obj ("CashText", hud));
		c.mainCame = With<Camera> (Obj ("MainCamera", y: 10, z: -20));
		c.mainCame.AddComponent<CameraFollow> ().videoView = Obj ("VideoView", x: 40, y: 6, z: -12).transform;
		// The three spawners start disabled, so they get no Start or Update until something
		// enables them.
		c.gameManager = Disabled<PlayerSpawner> (Disabled<TankSpawner> (Disabled<EnemySpawner> (Obj ("GameManager"))));

		c.player = Robot ("Player");
		c.healtbar = With<Image> (Obj ("HealthBar", active: false));
		// HealthBar's children, in order 0 to 5, are Face, EnemyCount, Timer, Health, Cash and
		// Weapon. EnemyCount and Timer start hidden.
		foreach (var (name, shown) in new [] { ("Face", true), ("EnemyCount", false), ("Timer", false), ("Health", true), ("Cash", true), ("Weapon", true) })
			Obj (name, c.healtbar, shown);
		// MiniMap's children are Map (child 0, holding Arrow and PlayerIcon) and Frame (child 1).
		// MiniMap's own Image starts disabled.
		c.miniMap = With<MapCanvasController> (Disabled<Image> (Obj ("MiniMap")));
		var map = Disabled<Image> (Obj ("Map", c.miniMap));
		Obj ("Arrow", map);
		Disabled<Image> (Obj ("PlayerIcon", map));
		Disabled<Image> (Obj ("Frame", c.miniMap));
		c.Videos = Obj ("Videos");

		// Sprites and materials carry only a name, which the "show" command prints for an Image's
		// sprite.
		c.holster = new Sprite { name = "Holster" };
		c.pick = new Sprite { name = "Pick" };
		c.robotFaces = Enumerable.Range (1, 7).Select (i => new Sprite { name = "RobotFace" + i }).ToArray ();
		c.carFaces = Enumerable.Range (1, 6).Select (i => new Sprite { name = "CarFace" + i }).ToArray ();
		c.SkyBoxes = new [] { new Material { name = "CitySky" } };

		c.carCamera = With<RCC_Camera> (With<Camera> (Obj ("CarCamera", active: false)));
		c.carCanvas = Obj ("CarCanvas", active: false);
		c.grayGun = Obj ("GrayGun", active: false);
		c.yellowGun = Obj ("YellowGun", active: false);
		c.redGun = Obj ("RedGun", active: false);
		c.whiteGun = Obj ("WhiteGun", active: false);
		c.Destination = With<MapMarker> (Obj ("Destination", active: false, x: 300, z: 200));
		c.grayRobotCameraPosFire = new Vector3 (0.6f, 2, -2.5f);
		c.yellowRobotCameraPosFire = new Vector3 (0.8f, 2.2f, -2.5f);
		c.redRobotCameraPosFire = new Vector3 (0.7f, 2.4f, -3);
		c.whiteRobotCameraPosFire = new Vector3 (0.9f, 2.6f, -3);
		c.grayRobotCameraRotFire = new Vector3 (5, 0, 0);
		c.yellowRobotCameraRotFire = new Vector3 (6, 2, 0);
		c.redRobotCameraRotFire = new Vector3 (7, 3, 0);
		c.whiteRobotCameraRotFire = new Vector3 (8, 4, 0);

		c.loseDialog = Obj ("LoseDialog", active: false);
		With<Text> (Obj ("Reason", c.loseDialog));
		c.pauseDialog = Obj ("PauseDialog", active: false);
		c.winDialog = Obj ("WinDialog", active: false);
		Obj ("FirstLevelMessage", c.winDialog, false);
		c.timeDialog = Obj ("TimeDialog", active: false);
		c.missionDailog = Obj ("MissionDialog");
		c.loading = Obj ("Loading", active: false);
		c.Dailog = Obj ("EndDialog", x: 810);
		c.infoDailog = Obj ("InfoDialog");
		// InfoDialog starts with zero x and y scale. iTween.ScaleTo here tweens only x and y,
		// starting from the current scale.
		c.infoDailog.transform.localScale = new Vector3 (0, 0, 1);

		// There are nine points, and point i sits at (50i, 0, 20i) facing 40i degrees. For
		// example, point 3 is at (150, 0, 60) with yaw 120.
		c.spawnPointsPlayer = Enumerable.Range (0, 9).Select (i => {
			var point = Obj ("PlayerSpawn" + i, x: 50 * i, z: 20 * i);
			point.transform.localEulerAngles = new Vector3 (0, 40 * i, 0);
			return point;
		}).ToArray ();
		// There are 22 enemy spawn points, all inactive at the origin.
		c.spawnPointsEnemies = Enumerable.Range (0, 22).Select (i => Obj ("EnemySpawn" + i, active: false)).ToArray ();
		c.Robots = Enumerable.Range (1, 6).Select (i => Robot ("Robot" + i)).ToArray ();
		// Cars have six children, and child 5 gets the LineRenderer.
		c.Cars = Enumerable.Range (1, 6).Select (i => Vehicle ("Car" + i, 6)).ToArray ();
		foreach (var car in c.Cars)
			car.transform.GetChild (5).gameObject.AddComponent<LineRenderer> ();
		c.FlyingCars = Enumerable.Range (1, 6).Select (i => Vehicle ("FlyingCar" + i, 3)).ToArray ();
		c.RobotControlls = Enumerable.Range (1, 7).Select (i => Controls (i, c.pick)).ToArray ();

		// Entries 0 to 3 start hidden, while entry 4, VideoPlayerPoint, is active at (40, 0, 5).
		c.level1Video = new [] {
			Obj ("VideoActor0", active: false),
			With<Animator> (Obj ("VideoActor1", active: false)),
			With<VideoShooting> (With<Animator> (Obj ("VideoActor2", active: false))),
			With<VideoShooting> (With<Animator> (Obj ("VideoActor3", active: false))),
			Obj ("VideoPlayerPoint", x: 40, z: 5),
		};
		c.level2StartVideo = Enumerable.Range (1, 4).Select (i => {
			// Activator i sits at x = 100i. Its sleeping robot, at (100i, 0, 10), is a root
			// object, not the activator's child.
			var marker = With<Collider> (With<MapMarker> (Obj ("Activator" + i, active: false, x: 100 * i)));
			marker.AddComponent<RobotActivator> ().robot = Obj ("SleepingRobot" + i, active: false, x: 100 * i, z: 10);
			return marker;
		}).ToArray ();
		// ParkedCar is active and tagged car, so FindWithTag ("car") finds it.
		With<MapMarker> (Obj ("ParkedCar", x: 30)).tag = "car";

		var path = With<PathShow> (Obj ("Path"));
		path.GetComponent<PathShow> ().Cgizmoz = Color.gray;
		// The four children sit at (0, 0, 0), (10, 0, 5), (20, 0, 10) and (30, 0, 15).
		for (int i = 0; i < 4; i++)
			Obj ("Point" + i, path, x: 10 * i, z: 5 * i);
	}

	// A robot or the level-1 player: tagged Player, inactive until the level picks it.
	static GameObject Robot (string name)
	{
		var go = With<Collider> (With<PlayerDeath> (With<Animator> (Vehicle (name, 3))));
		// The robots and the player share this tag, so FindWithTag ("Player") returns the first
		// active one in object order.
		go.tag = "Player";
		return go;
	}

	// Inactive until the level picks it; child 2 is the camera target.
	static GameObject Vehicle (string name, int parts)
	{
		var go = Obj (name, active: false);
		// Child 2 is CamTarget at local (0, 3, -5), pitched 10 degrees. Every other part sits at
		// the origin, unrotated.
		for (int i = 0; i < parts; i++)
			Obj (i == 2 ? "CamTarget" : "Part" + i, go, y: i == 2 ? 3 : 0, z: i == 2 ? -5 : 0).transform.localEulerAngles = new Vector3 (i == 2 ? 10 : 0, 0, 0);
		return go;
	}

	// Controls n (7 is level 1's walking player): children 0 to 3 shown, child 2 the rifle button
	// (robots 3 to 6 only); 4 and 5 rifle and car buttons, 6 to 8 flying, 9 the flying-car switch.
	static GameObject Controls (int n, Sprite pick)
	{
		var go = Obj ("Controls" + n, active: false);
		// For n = 1, buttons 0, 1 and 3 are shown; for n = 4, buttons 0 to 3 are shown. Buttons 4
		// to 9 always start hidden.
		for (int i = 0; i < 10; i++)
			Obj ("Button" + i, go, i < 4 && (i != 2 || n is >= 3 and <= 6));
		// Every controls object's child 2 gets the pick sprite, whether that button is shown or
		// not.
		go.transform.GetChild (2).gameObject.AddComponent<Image> ().sprite = pick;
		return go;
	}
}
