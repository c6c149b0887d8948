/*
 * Sets up and runs one level of a robot game inside a single scene. Awake reads
 * LevelManager.Instance.currentLevel and the one-based robot number in
 * excavatorselectionscript.robot to pick the active robot, its control panel, spawn point, enemy
 * spawn groups, rifle and camera poses. Start zeroes the static flags that outlive a scene load,
 * and Play then shows the HUD, enables the spawners and starts the countdown. Each frame Update
 * refreshes the HUD text, checks the level's win rule and runs the clock. Button handlers switch
 * between robot, ground car and flying car by toggling GameObjects, cameras and numbered children
 * of the controls panel, guided by the transformed, transformedIntoFlyingCar and gunPicked flags.
 * Win, loss, pause and time-over each stop time, show a dialog and hide the controls through
 * DisableVehControls.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class CustomContoller : MonoBehaviour {
	/// <summary>
	/// HUD labels: Start writes the enemy total once, and Update rewrites time, cash and kills
	/// every frame.
	/// </summary>
	public GameObject totalEnemies;
	public GameObject EnemiesKilled;
	public GameObject timeText;
	public GameObject cashText;

	/// <summary>
	/// The main follow camera. Its target is set through SendMessageUpwards with "SetTar" and
	/// similar names, and its Camera component is switched off while carCamera follows a ground
	/// car.
	/// </summary>
	public GameObject mainCame;

	/// <summary>
	/// Holds the EnemySpawner, TankSpawner and PlayerSpawner components that Play enables per
	/// level; Awake points EnemySpawner at the chosen robot.
	/// </summary>
	public GameObject gameManager;

	[Space(20.0F)]
	public GameObject player;
	/// <summary>
	/// Root of the on-screen control panel. Awake replaces it with an entry of RobotControlls, and
	/// the mode switches show and hide its children by index 0 to 9, so each panel's child order
	/// matters.
	/// </summary>
	public GameObject controlls;
	/// <summary>
	/// HUD face image: its sprite comes from robotFaces in robot mode and from carFaces in car
	/// mode, and its children 0, 1, 2 and 5 are shown or hidden per level.
	/// </summary>
	public GameObject healtbar;
	/// <summary>
	/// Minimap: MapCanvasController.playerTransform is re-pointed at whichever of robot, car or
	/// flying car is active, and its own Image and three child Images are toggled together.
	/// </summary>
	public GameObject miniMap;

	public GameObject Videos;

	/// <summary>
	/// Sprites swapped onto controls child 2 by GunPickAndHolster: holster while the rifle is out,
	/// pick while it is put away.
	/// </summary>
	public Sprite holster;
	public Sprite pick;

	/// <summary>
	/// Indexed by robot number minus one. Level 1 uses robotFaces[6], so robotFaces needs at least
	/// seven entries.
	/// </summary>
	public Sprite[] robotFaces;
	public Sprite[] carFaces;

	/// <summary>
	/// Only SkyBoxes[0] is used, by levels 2 and up; level 1 keeps the scene's own skybox.
	/// </summary>
	public Material[] SkyBoxes;

	//Vehicle Attributes
	[Space(20.0F)]
	public GameObject carCamera;
	/// <summary>
	/// carCamera follows a ground car through RCC_Camera.playerCar, and carCanvas is the car-mode
	/// HUD. SwitchPlayer shows it for every robot but 6, and btnCarPick shows it on level 1.
	/// </summary>
	public GameObject carCanvas;

	//All Riffles
	public GameObject grayGun;
	/// <summary>
	/// Awake copies one of these rifles into gun by robot number: 3 yellow, 4 red, 5 gray, 6 white.
	/// </summary>
	public GameObject yellowGun;
	public GameObject redGun;
	public GameObject whiteGun;

	//Destination 
	public GameObject Destination;

	//Robot Cams settings
	[Space(20.0F)]
	public Vector3 grayRobotCameraPosFire;
	/// <summary>
	/// Local position, and below the Euler angles, given to player child 2 while the rifle is out.
	/// Awake picks the pair that matches the robot number, as it does for the rifles.
	/// </summary>
	public Vector3 yellowRobotCameraPosFire;
	public Vector3 redRobotCameraPosFire;
	public Vector3 whiteRobotCameraPosFire;

	[Space(20.0F)]
	public Vector3 grayRobotCameraRotFire;
	public Vector3 yellowRobotCameraRotFire;
	public Vector3 redRobotCameraRotFire;
	public Vector3 whiteRobotCameraRotFire;

	[Space(20.0F)]
	public GameObject loseDialog;
	/// <summary>
	/// Outcome dialogs. LevelFailed writes its message into loseDialog's child 0 Text, and each
	/// dialog is shown with time stopped or nearly stopped.
	/// </summary>
	public GameObject pauseDialog;
	public GameObject winDialog;
	public GameObject timeDialog;

	/// <summary>
	/// Play hides missionDailog, and Replay shows loading while the scene reloads.
	/// </summary>
	public GameObject missionDailog;
	public GameObject loading;

	/// <summary>
	/// levelComplete slides this in along local x to 0 when the level ends with a dialog. Skip
	/// slides it out to -810, and the end of that slide leads to LevelSuccess.
	/// </summary>
	public GameObject Dailog;
	public GameObject infoDailog;

	[Space(20.0F)]
	public GameObject[] spawnPointsPlayer;
	/// <summary>
	/// Awake copies the position and rotation of one player spawn point per level, and several
	/// levels share a point. It activates one enemy spawn group on level 3 and two on each later
	/// level.
	/// </summary>
	public GameObject[] spawnPointsEnemies;

	/// <summary>
	/// Parallel arrays indexed by excavatorselectionscript.robot - 1, so robot 1 uses index 0.
	/// Level 1 instead uses RobotControlls[6] and Cars[0], and level 2 uses Robots[0].
	/// </summary>
	public GameObject[] Robots;
	public GameObject[] Cars;
	public GameObject[] FlyingCars;
	public GameObject[] RobotControlls;

	public GameObject[] CamCubePoints;

	//All Video Prefab
	public GameObject[] level1Video;
	/// <summary>
	/// level1Video entries 0 to 3 are the objects that PlayVideo and LevelVideo animate, and entry
	/// 4 only supplies a pose for the player. level2StartVideo objects are shown in Awake for level
	/// 2 and get minimap markers in Play.
	/// </summary>
	public GameObject[] level2StartVideo;

	public GameObject[] level3EndVideo;

	public GameObject[] level4StartVideo;
	public GameObject[] level4EndVideo;

	public GameObject[] level5StartVideo;

	public GameObject[] level6StartVideo;

	public GameObject[] level7StartVideo;

	public GameObject[] level8StartVideo;
	public GameObject[] level8EndVideo;

	public GameObject[] level9StartVideo;

	public GameObject[] level10StartVideo;

	public GameObject[] level11StartVideo;

	public GameObject[] level12StartVideo;

	private float timer = 900.0F;
	/// <summary>
	/// Latches that keep the level-end steps from running twice: IsDone guards the start of
	/// levelComplete, IsDailogeCame the dialog slide and IsVideoPlayed the end video.
	/// </summary>
	private bool IsDone = false;
	private bool IsDailogeCame = false;
	private bool IsVideoPlayed = false;
	/// <summary>
	/// Gates the countdown in Update. It becomes true only through Play or DisableVehControls(true)
	/// on a level with isEnableTime.
	/// </summary>
	private bool isSceneStarted = false;
	string minsString, secString;
	/// <summary>
	/// Static, so these keep their values across scene loads, and Start resets them on each load.
	/// isGamePaused stops the countdown, and isTimeOver lets TimeOver run once.
	/// </summary>
	public static bool isGamePaused;
	public static bool isTimeOver;
	/// <summary>
	/// Kill count that Update compares with NumOfEnemies plus NumOfTanks. This class only zeroes
	/// it.
	/// </summary>
	public static int enemyCounter;
	int min, sec;
	float levelTime;

	public static bool timecontinue = true;

	public static bool isFlying;
	/// <summary>
	/// Level 2 completes when this equals exactly 4. This class only zeroes it.
	/// </summary>
	public static int robotActivatorCount;
    /// <summary>
    /// Holds the same value as gunPicked, in a static field.
    /// </summary>
    public static bool isRiflePicked = false;
	[HideInInspector]
	public bool isFinishedLevel;
	/// <summary>
	/// transformed stays true in either vehicle, because TransformIntoFlyingCar leaves it set.
	/// transformedIntoFlyingCar marks the flying car, and gunPicked whether the rifle is out.
	/// Together they decide which controls SwitchPlayer and DisableVehControls show.
	/// </summary>
	bool  transformed, transformedIntoFlyingCar, gunPicked;

	/// <summary>
	/// The rifle chosen in Awake for robots 3 to 6.
	/// </summary>
	GameObject gun;
	/// <summary>
	/// Awake reads the Normal pair from player child 2, and the Fire pair comes from the per-robot
	/// inspector values.
	/// </summary>
	Vector3 robotCamNormalPos, robotCamFirePos, robotCamNormalRot, robotCamFireRot;

	/// <summary>
	/// Lets TimeOver show at most one interstitial per scene load, since Start sets it back to
	/// true.
	/// </summary>
	public static bool canShowTimeOverAd = true;
	/// <summary>
	/// Runs before Start and Play and configures the scene for the current level. Each level branch
	/// selects the robot, its controls, the face sprite and the spawns; after the branches, the
	/// rifle and camera poses are chosen and the minimap is pointed at the player. A level number
	/// outside 1 to 20 matches no branch, so player and controlls keep their inspector values.
	/// </summary>
	private void Awake(){
		// Seconds left in the level. Update only counts it down while isSceneStarted is set, and
		// Play and DisableVehControls set that only when the level has isEnableTime.
		levelTime = LevelManager.Instance.currentLevel.Time;
		// Player Spawn 
		// 1st Level
		if (LevelManager.Instance.currentLevel.levelNumber == 1) {
			// Level 1 uses the inspector robot and RobotControlls[6], and activates Cars[0] so
			// that btnCarPick can later hand it to the car camera.
			player.SetActive (true);
			healtbar.transform.GetChild (5).gameObject.SetActive (false);
			winDialog.transform.GetChild (0).gameObject.SetActive (true);
			controlls = RobotControlls [6];
			healtbar.GetComponent<UnityEngine.UI.Image> ().sprite = robotFaces [6];
			healtbar.transform.GetChild (0).gameObject.SetActive (false);
			gameObject.GetComponent<JoystickEvent> ().person = player;
			Cars [0].SetActive (true);

			// The LineRenderer on Cars[0]'s child 5 is switched off here, and again in the level 2
			// branch.
			Cars [0].transform.GetChild (5).GetComponent<LineRenderer> ().enabled = false;


		//1st Level End
		} else if (LevelManager.Instance.currentLevel.levelNumber == 2) {
			RenderSettings.skybox = SkyBoxes [0];
			// Level 2 always uses Robots[0], whatever robot was selected. It also hides children 0
			// and 5 of both the health bar and the controls panel.
			player = Robots [0];
			controlls = RobotControlls [0];
			healtbar.GetComponent<UnityEngine.UI.Image> ().sprite = robotFaces [0];
			healtbar.transform.GetChild (0).gameObject.SetActive (false);
			healtbar.transform.GetChild (5).gameObject.SetActive (false);
			controlls.transform.GetChild (0).gameObject.SetActive (false);
			controlls.transform.GetChild (5).gameObject.SetActive (false);
			gameObject.GetComponent<JoystickEvent> ().person = Robots [0];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [0];

			// These objects also get minimap markers in Play.
			for (int i = 0; i < level2StartVideo.Length; i++) {
				level2StartVideo [i].SetActive (true);
			}

			Cars [0].transform.GetChild (5).GetComponent<LineRenderer> ().enabled = false;
		} else if (LevelManager.Instance.currentLevel.levelNumber == 3) {
			// From level 3 the selected robot is used. excavatorselectionscript.robot is
			// one-based, so robot 3 means Robots[2], RobotControlls[2] and later robotFaces[2].
			// The remaining branches differ only in their enemy groups and player spawn point.
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [0].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			// Copies the spawn point's world position and rotation, so the robot starts exactly
			// there.
			player.transform.position = new Vector3 (spawnPointsPlayer [0].transform.position.x, spawnPointsPlayer [0].transform.position.y, spawnPointsPlayer [0].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [0].transform.rotation;
		} else if (LevelManager.Instance.currentLevel.levelNumber == 4) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [1].SetActive (true);
			spawnPointsEnemies [2].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [1].transform.position.x, spawnPointsPlayer [1].transform.position.y, spawnPointsPlayer [1].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [1].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 5) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [3].SetActive (true);
			spawnPointsEnemies [4].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [2].transform.position.x, spawnPointsPlayer [2].transform.position.y, spawnPointsPlayer [2].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [2].transform.rotation;
			
		} else if (LevelManager.Instance.currentLevel.levelNumber == 6) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [5].SetActive (true);
			spawnPointsEnemies [6].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [3].transform.position.x, spawnPointsPlayer [3].transform.position.y, spawnPointsPlayer [3].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [3].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 7) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [0].SetActive (true);
			spawnPointsEnemies [7].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [4].transform.position.x, spawnPointsPlayer [4].transform.position.y, spawnPointsPlayer [4].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [4].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 8) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [8].SetActive (true);
			spawnPointsEnemies [9].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [5].transform.position.x, spawnPointsPlayer [5].transform.position.y, spawnPointsPlayer [5].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [5].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 9) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [10].SetActive (true);
			spawnPointsEnemies [11].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [6].transform.position.x, spawnPointsPlayer [6].transform.position.y, spawnPointsPlayer [6].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [6].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 10) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [12].SetActive (true);
			spawnPointsEnemies [13].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [7].transform.position.x, spawnPointsPlayer [7].transform.position.y, spawnPointsPlayer [7].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [7].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 11) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [14].SetActive (true);
			spawnPointsEnemies [15].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [8].transform.position.x, spawnPointsPlayer [8].transform.position.y, spawnPointsPlayer [8].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [8].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 12) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [16].SetActive (true);
			spawnPointsEnemies [17].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			// Level 12 reuses player spawn point 4, as levels 7 and 17 do.
			player.transform.position = new Vector3 (spawnPointsPlayer [4].transform.position.x, spawnPointsPlayer [4].transform.position.y, spawnPointsPlayer [4].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [4].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 13 || LevelManager.Instance.currentLevel.levelNumber == 15) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [18].SetActive (true);
			spawnPointsEnemies [19].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [0].transform.position.x, spawnPointsPlayer [0].transform.position.y, spawnPointsPlayer [0].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [0].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 14) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [20].SetActive (true);
			spawnPointsEnemies [21].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [6].transform.position.x, spawnPointsPlayer [6].transform.position.y, spawnPointsPlayer [6].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [6].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 16) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [22].SetActive (true);
			spawnPointsEnemies [23].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [6].transform.position.x, spawnPointsPlayer [6].transform.position.y, spawnPointsPlayer [6].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [6].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 17) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [24].SetActive (true);
			spawnPointsEnemies [25].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [4].transform.position.x, spawnPointsPlayer [4].transform.position.y, spawnPointsPlayer [4].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [4].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 18) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [26].SetActive (true);
			spawnPointsEnemies [27].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [7].transform.position.x, spawnPointsPlayer [7].transform.position.y, spawnPointsPlayer [7].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [7].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 19) {
			RenderSettings.skybox = SkyBoxes [0];
			// Levels 19 and 20 reuse enemy groups from levels 16 to 18.
			spawnPointsEnemies [22].SetActive (true);
			spawnPointsEnemies [25].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [1].transform.position.x, spawnPointsPlayer [1].transform.position.y, spawnPointsPlayer [1].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [1].transform.rotation;

		} else if (LevelManager.Instance.currentLevel.levelNumber == 20) {
			RenderSettings.skybox = SkyBoxes [0];
			spawnPointsEnemies [23].SetActive (true);
			spawnPointsEnemies [27].SetActive (true);

			player = Robots [excavatorselectionscript.robot - 1];
			controlls = RobotControlls [excavatorselectionscript.robot - 1];
			gameObject.GetComponent<JoystickEvent> ().person = Robots [excavatorselectionscript.robot - 1];
			gameManager.GetComponent<EnemySpawner> ().Player = Robots [excavatorselectionscript.robot - 1];

			player.transform.position = new Vector3 (spawnPointsPlayer [3].transform.position.x, spawnPointsPlayer [3].transform.position.y, spawnPointsPlayer [3].transform.position.z);
			player.transform.rotation = spawnPointsPlayer [3].transform.rotation;
		}

		// Robots 1 and 2 match no branch, so gun stays null and the fire pose stays at zero.
		// SwitchPlayer keeps controls child 2, the pick and holster button, hidden when player is
		// Robots[0] or Robots[1].
		if (excavatorselectionscript.robot == 3) {
			robotCamFirePos = yellowRobotCameraPosFire;
			robotCamFireRot = yellowRobotCameraRotFire;
			gun = yellowGun;
		} else if (excavatorselectionscript.robot == 4) {
			robotCamFirePos = redRobotCameraPosFire;
			robotCamFireRot = redRobotCameraRotFire;
			gun = redGun;
		} else if (excavatorselectionscript.robot == 5) {
			robotCamFirePos = grayRobotCameraPosFire;
			robotCamFireRot = grayRobotCameraRotFire;
			gun = grayGun;
		} else if (excavatorselectionscript.robot == 6) {
			robotCamFirePos = whiteRobotCameraPosFire;
			robotCamFireRot = whiteRobotCameraRotFire;
			gun = whiteGun;
		}

		// Levels 1 and 2 already set their face sprite in their own branches.
		if (LevelManager.Instance.currentLevel.levelNumber >= 3) {
			healtbar.GetComponent<UnityEngine.UI.Image> ().sprite = robotFaces [excavatorselectionscript.robot - 1];
		}

		// Saves the unarmed camera pose of player child 2. This has to come after player is chosen
		// and before any rifle pick moves that child, because GunPickAndHolster restores exactly
		// these values.
		robotCamNormalPos = new Vector3(player.transform.GetChild (2).localPosition.x, player.transform.GetChild (2).localPosition.y, player.transform.GetChild (2).localPosition.z);
		robotCamNormalRot = player.transform.GetChild (2).localEulerAngles;

		miniMap.GetComponent<MapCanvasController> ().playerTransform = player.transform ;

		// Time.timeScale carries over between scene loads, and the dialogs stop time before
		// Replay, NextLevel or Home load a scene, so it is set back to 1 here.
		Time.timeScale = 1;
	}
	/// <summary>
	/// Caches a Chartboost interstitial, which PauseGame shows, and requests a Google Mobile Ads
	/// one for the time-over, win and loss paths. The flags below are reset because the static ones
	/// keep their values from the previous scene.
	/// </summary>
	private void Start ()
	{
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);

		GoogleMobileAdsDemoScript.RequestInterstitial ();
		canShowTimeOverAd = true;
		isTimeOver = false;
		isGamePaused = false;
		isSceneStarted = false;
		transformed = false;
		transformedIntoFlyingCar = false;
		gunPicked = false;
		IsDailogeCame = false;
		IsVideoPlayed = false;

        isRiflePicked = false;
        IsDone = false;
		isFlying = false; 

		enemyCounter = 0;
		robotActivatorCount = 0;
		// Update reads PLayerFireController.isDone as the level 1 win signal, so it must be false
		// before the first Update.
		PLayerFireController.isDone = false;

		timecontinue = true;
		// Shown as "/ N" with N = NumOfEnemies + NumOfTanks; for example 10 enemies and 2 tanks
		// give "/ 12". This is the same threshold Update uses for levels 3 and up.
		totalEnemies.GetComponent <Text>().text = "/ " + (LevelManager.Instance.currentLevel.NumOfEnemies + LevelManager.Instance.currentLevel.NumOfTanks).ToString();
	}
	private void Update ()
	{
		// The cast truncates, so 12.7 seconds shows as 12, and a slightly negative time such as
		// -0.01 shows as 0.
		timeText.GetComponent <Text> ().text = ((int)levelTime).ToString();
		// Cash is read from PlayerPrefs every frame, so the reward paid by LevelSuccess appears at
		// once.
		cashText.GetComponent <Text>().text = PlayerPrefs.GetInt ("myCash").ToString();

		EnemiesKilled.GetComponent<Text>().text = enemyCounter.ToString();
		// Each group of levels has one win rule. Level 1 waits for PLayerFireController.isDone,
		// level 2 for robotActivatorCount to equal exactly 4, and level 3 up for kills to reach
		// enemies plus tanks, for example 12 kills for 10 + 2. IsDone makes sure levelComplete
		// starts only once.
		if (LevelManager.Instance.currentLevel.levelNumber == 1 && PLayerFireController.isDone && !IsDone)
		{
			IsDone = true;
			StartCoroutine("levelComplete");

		}else if (LevelManager.Instance.currentLevel.levelNumber == 2 && robotActivatorCount == 4 && !IsDone)
		{
			IsDone = true;
			StartCoroutine("levelComplete");
		}else if (LevelManager.Instance.currentLevel.levelNumber >= 3 && enemyCounter >= LevelManager.Instance.currentLevel.NumOfEnemies+LevelManager.Instance.currentLevel.NumOfTanks && !IsDone)
		{
			IsDone = true;
			StartCoroutine("levelComplete");
		}

		// The clock stops while DisableVehControls has hidden the controls, because that clears
		// isSceneStarted. It also stops while isGamePaused is set.
		if (isSceneStarted && levelTime >= 0.0f && !isGamePaused)
		{
			levelTime -= Time.deltaTime;
		}
		// The decrement and this check run in the same frame: with 0.01 s left and a 0.02 s frame,
		// levelTime becomes -0.01 and TimeOver fires at once. isTimeOver keeps it to one call, and
		// a level whose Time starts below zero ends on its first frame.
		if (levelTime < 0.0f && !isTimeOver)
		{
			TimeOver ();
			isTimeOver = true;
		}
	}

	void Timer()
	{
		if (timer > 0.0F)
		{
			min = (int)timer / 60;
			sec = (int)timer % 60;
			minsString = string.Empty + min;
			secString = string.Empty + sec;
			if (sec < 10)
			{
				secString = "0" + secString;
			}
			if (min < 10)
			{
				minsString = "0" + minsString;
			}
				
		} else
		{
			isFinishedLevel = true;
		}
	}

	/// <summary>
	/// Stops time, shows the time-up dialog and hides the controls. The interstitial appears only
	/// on the first time-over since the scene was loaded.
	/// </summary>
	public void TimeOver ()
	{
		if (canShowTimeOverAd) {
			GoogleMobileAdsDemoScript.ShowInterstitial ();
			canShowTimeOverAd = false;
		}
		// At timeScale 0, deltaTime and scaled WaitForSeconds stop, so the countdown and this
		// class's coroutines halt until time is resumed.
		Time.timeScale = 0;
		isGamePaused = true;
		timeDialog.SetActive(true);
		DisableVehControls (false);
	}

	/// <summary>
	/// Pays CoinsOnComplete into myCash, then raises LevelOpen to the next level number only when
	/// that number is higher. Finishing level 3 with LevelOpen 2 stores 4, but with LevelOpen 6 it
	/// stays 6. It then stops time and shows the win dialog.
	/// </summary>
	public void LevelSuccess ()
	{
		GoogleMobileAdsDemoScript.ShowInterstitial ();
		// Set on every success, not only on level 1.
		PlayerPrefs.SetInt ("1stlevelComplete",1);
		PlayerPrefs.SetInt ("myCash",PlayerPrefs.GetInt ("myCash")+LevelManager.Instance.currentLevel.CoinsOnComplete);

		if (PlayerPrefs.GetInt ("LevelOpen") < LevelManager.Instance.currentLevel.levelNumber+1)
		{
			PlayerPrefs.SetInt ("LevelOpen",LevelManager.Instance.currentLevel.levelNumber+1);
		}
		
		Time.timeScale = 0;
		isGamePaused = true;
		winDialog.SetActive(true);
		DisableVehControls (false);
	}

	/// <summary>
	/// Runs the end sequence. With an end video it hides the controls, waits 0.3 s, plays the video
	/// once and waits endVideoTime. It then either slides the dialog in and stops, leaving
	/// LevelSuccess to Skip, or waits completeDialogArivalTime and calls LevelSuccess. The waits
	/// use scaled time, so a pause stretches them.
	/// </summary>
	IEnumerator levelComplete ()
	{
		// The zero wait only defers the rest to a later frame.
		yield return new WaitForSeconds (0f);

		if (LevelManager.Instance.currentLevel.willEndWithVideo) {
			DisableVehControls (false);
			yield return new WaitForSeconds (0.3f);
			if (!IsVideoPlayed) {
				IsVideoPlayed = true;
				PlayVideo ();
			}
			yield return new WaitForSeconds (LevelManager.Instance.currentLevel.endVideoTime);

		}

		if (LevelManager.Instance.currentLevel.willEndWithDailog)
		{
			DisableVehControls (false);
			if (!IsDailogeCame) {
				IsDailogeCame = true;
				// The dialog slides to local x 0 over 1.5 s. This path does not call LevelSuccess;
				// that comes through Skip.
				iTween.MoveTo (Dailog, iTween.Hash ("x", 0, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.easeOutBounce));
			}
		}
		else
		{
			yield return new WaitForSeconds (LevelManager.Instance.currentLevel.completeDialogArivalTime);
			LevelSuccess ();
		}
	}
		
	/// <summary>
	/// Puts the given message into the lose dialog's child 0 Text, shows the dialog, hides the
	/// controls and stops time.
	/// </summary>
	public void LevelFailed (string loseStatement)
	{
		GoogleMobileAdsDemoScript.ShowInterstitial ();
		loseDialog.transform.GetChild (0).GetComponent<Text> ().text = loseStatement;
		loseDialog.SetActive (true);
		DisableVehControls (false);
		isGamePaused = true;
		Time.timeScale = 0;
	}

	/// <summary>
	/// Shows the cached Chartboost interstitial, nearly stops time and hides the controls.
	/// ResumeGame undoes each of these steps.
	/// </summary>
	public void PauseGame() {
		ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
		// A tiny but nonzero scale: at 1e-6, a 0.3 s wait lasts about 300000 s of real time, so
		// running waits are held. Unlike TimeOver, it is not exactly zero.
		Time.timeScale = 0.000001F;
		pauseDialog.SetActive(true);
		DisableVehControls (false);
		isGamePaused = true;
	}

	/// <summary>
	/// Passing false hides the HUD and controls and stops the countdown, and passing true shows
	/// them again and restarts the countdown on levels with isEnableTime.
	/// </summary>
	public void DisableVehControls(bool active)
	{
		// For example, on a level without isEnableTime, DisableVehControls(true) shows the
		// controls again but leaves the clock stopped.
		isSceneStarted = active && LevelManager.Instance.currentLevel.isEnableTime;
		controlls.SetActive (active);
		// The car canvas belongs only to ground-car mode. Robot 6 never shows it, as SwitchPlayer
		// shows, so it is left alone in robot and flying-car modes and for robot 6.
		if (transformed && !transformedIntoFlyingCar && excavatorselectionscript.robot != 6) {
			carCanvas.SetActive (active); 
		}
		healtbar.SetActive (active);
		// These are the same four minimap Images that Play switches on.
		miniMap.GetComponent<Image> ().enabled = active;
		miniMap.transform.GetChild (0).GetComponent<Image> ().enabled = active;
		miniMap.transform.GetChild (1).GetComponent<Image> ().enabled = active;
		miniMap.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = active;
	}

	/// <summary>
	/// Starts the level after the mission dialog. It shows the player, HUD and controls, sets the
	/// camera target and minimap markers, starts the clock only on timed levels, and enables each
	/// spawner only when its count is above zero. It sets isSceneStarted directly rather than
	/// through DisableVehControls.
	/// </summary>
	public void Play()
	{   
		if (LevelManager.Instance.currentLevel.isPlayerHelper) {
			gameManager.GetComponent<PlayerSpawner> ().enabled = true;
		}
        
        if (LevelManager.Instance.currentLevel.willStartWithVideo)
        {
            Videos.SetActive(false);
        }
				
		player.SetActive (true);
		AudioListener.volume = 1;
		missionDailog.SetActive (false);
		healtbar.SetActive (true);
		controlls.SetActive (true);
		if (LevelManager.Instance.currentLevel.levelNumber == 1)
		{
			GameObject.FindWithTag ("car").GetComponent<MapMarker> ().isActive = true;
			// Level 1 sends "SetTar0" and the other levels send "SetTar", each with player child 2
			// as the target. SendMessageUpwards calls the method on mainCame's object and its
			// parents. On level 1 the tagged "car" also gets its minimap marker.
			mainCame.SendMessageUpwards ("SetTar0", player.transform.GetChild (2));
		}
		else
		{
			mainCame.SendMessageUpwards ("SetTar", player.transform.GetChild (2));
		}

		if (LevelManager.Instance.currentLevel.levelNumber == 2)
		{
			for (int i=0; i < level2StartVideo.Length; i++)
			{
				level2StartVideo [i].GetComponent<MapMarker> ().isActive = true;
			}
		}

		if (LevelManager.Instance.currentLevel.isEnableTime) 
		{
			// Health bar child 2 is shown only on timed levels.
			healtbar.transform.GetChild (2).gameObject.SetActive (true);
			isSceneStarted = true;
		}

		if (LevelManager.Instance.currentLevel.NumOfEnemies > 0)
		{
			// The health bar's child 1 appears only when there are enemies. A level with tanks but
			// no enemies enables TankSpawner without it.
			healtbar.transform.GetChild (1).gameObject.SetActive (true);
			gameManager.GetComponent<EnemySpawner> ().enabled = true;
		}

		if (LevelManager.Instance.currentLevel.NumOfTanks > 0)
		{
			gameManager.GetComponent<TankSpawner> ().enabled = true;
		}

		miniMap.GetComponent<Image> ().enabled = true;
		miniMap.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		miniMap.transform.GetChild (1).GetComponent<Image> ().enabled = true;
		miniMap.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = true;
	}

	public void Skip()
	{
		// Slides the dialog to local x -810 over 1.5 s. iTween then calls Skiped on this object,
		// which ends the level through LevelSuccess.
		iTween.MoveTo (Dailog, iTween.Hash ("x", -810, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear, "oncompletetarget",gameObject,"oncomplete",nameof(Skiped)));
	}

	/// <summary>
	/// Restores time and shows the controls, but the clock restarts only on levels with
	/// isEnableTime. A fresh Chartboost interstitial is cached for the next pause.
	/// </summary>
	public void ResumeGame() {
		Time.timeScale = 1;
		isGamePaused = false;
		pauseDialog.SetActive(false);
		DisableVehControls (true);
		ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
	}
	public void Replay() {
		// LoadScene completes on the next frame, so the lines after it still run and the loading
		// overlay stays up until the reload.
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
		isGamePaused = false;
		loading.SetActive (true);
	}

	public void NextLevel() {
		isGamePaused = false;
		// Loads build index 2. Like Home, it leaves timeScale as it was, and Awake sets it back to
		// 1 when this component loads again.
		SceneManager.LoadScene (2);
	}

	public void Home() {
		isGamePaused = false;
		SceneManager.LoadScene ("MainMenu");
	}
	//**************************************** Controlls ***************************************
	public void TransformIntoFlyingCar()
	{
		// Toggles between the ground car and the flying car of the selected robot. The flying car
		// is placed 1 unit above the car and the car 1 unit below the flying car, so a round trip
		// keeps the height. The new vehicle gets the old one's rotation.
		if (!transformedIntoFlyingCar) {
			transformedIntoFlyingCar = true;
			FlyingCars[excavatorselectionscript.robot - 1].transform.position = new Vector3 (Cars[excavatorselectionscript.robot - 1].transform.position.x, Cars[excavatorselectionscript.robot - 1].transform.position.y + 1f, Cars[excavatorselectionscript.robot - 1].transform.position.z);
			FlyingCars[excavatorselectionscript.robot - 1].transform.rotation = Cars[excavatorselectionscript.robot - 1].transform.rotation;
			Cars[excavatorselectionscript.robot - 1].SetActive (false);
			FlyingCars[excavatorselectionscript.robot - 1].SetActive (true);
			// The main camera takes over from carCamera and follows the flying car's child 2.
			mainCame.GetComponent<Camera> ().enabled = true;
			carCamera.SetActive (false);
			carCanvas.SetActive (false);
			mainCame.SendMessageUpwards ("SetTar", FlyingCars[excavatorselectionscript.robot - 1].transform.GetChild (2));

			// Flying mode hides controls 3 and 5 and shows 6, 7 and 8. Landing reverses exactly
			// these five.
			controlls.transform.GetChild (3).gameObject.SetActive (false);
			controlls.transform.GetChild (5).gameObject.SetActive (false);
			controlls.transform.GetChild (6).gameObject.SetActive (true);
			controlls.transform.GetChild (7).gameObject.SetActive (true);
			controlls.transform.GetChild (8).gameObject.SetActive (true);

			// Points the minimap at the flying car. transformed is not cleared, so the player
			// still counts as being in a vehicle.
			miniMap.GetComponent<MapCanvasController> ().playerTransform = FlyingCars [excavatorselectionscript.robot - 1].transform;

		} else if (transformedIntoFlyingCar) {
			transformedIntoFlyingCar = false;
			Cars[excavatorselectionscript.robot - 1].transform.position = new Vector3 (FlyingCars [excavatorselectionscript.robot - 1].transform.position.x, FlyingCars [excavatorselectionscript.robot - 1].transform.position.y - 1f, FlyingCars [excavatorselectionscript.robot - 1].transform.position.z);
			Cars [excavatorselectionscript.robot - 1].transform.rotation = FlyingCars [excavatorselectionscript.robot - 1].transform.rotation;
			FlyingCars [excavatorselectionscript.robot - 1].SetActive (false);

			mainCame.GetComponent<Camera> ().enabled = false;
			carCamera.SetActive (true);
			carCanvas.SetActive (true);
			controlls.transform.GetChild (3).gameObject.SetActive (true);
			controlls.transform.GetChild (5).gameObject.SetActive (true);
			controlls.transform.GetChild (6).gameObject.SetActive (false);
			controlls.transform.GetChild (7).gameObject.SetActive (false);
			controlls.transform.GetChild (8).gameObject.SetActive (false);
			// The car is moved and its controls restored before it is activated again.
			Cars [excavatorselectionscript.robot - 1].SetActive (true);

			miniMap.GetComponent<MapCanvasController> ().playerTransform = Cars [excavatorselectionscript.robot - 1].transform; 
		}
	}

	/// <summary>
	/// Runs the robot-car switch as a coroutine, because the robot-to-car direction waits for the
	/// stand animation.
	/// </summary>
	public void Transform ()
	{
			StartCoroutine(SwitchPlayer());
	}

	IEnumerator SwitchPlayer ()
	{
		// The zero wait defers the switch to a later frame.
		yield return new WaitForSeconds(0f);
		if (!transformed)
		{
			// "stand" plays for 0.3 s before the swap, and transformed is set only after that
			// wait.
			player.GetComponent<Animator> ().Play("stand");
			yield return new WaitForSeconds (0.3f);

			transformed = true;

			if (LevelManager.Instance.currentLevel.levelNumber >= 2) {
				healtbar.GetComponent<UnityEngine.UI.Image> ().sprite = carFaces [excavatorselectionscript.robot - 1];
			}
			// Every robot but 6 uses carCamera's RCC_Camera and the car canvas. Robot 6's car is
			// followed by the main camera through its child 2.
			if (excavatorselectionscript.robot != 6) {
				carCanvas.SetActive (true);
				carCamera.GetComponent<RCC_Camera> ().playerCar = Cars [excavatorselectionscript.robot - 1].transform;
				carCamera.SetActive (true);
				mainCame.GetComponent<Camera> ().enabled = false;
			} else {
				mainCame.SendMessageUpwards ("SetTar", Cars [excavatorselectionscript.robot - 1].transform.GetChild (2));
			}

			// The car appears 1 unit above the robot, and the return trip puts the robot 1 unit
			// below the car, so a round trip keeps the height.
			Cars [excavatorselectionscript.robot - 1].transform.position = new Vector3 (player.transform.position.x, player.transform.position.y+1, player.transform.position.z);
			Cars [excavatorselectionscript.robot - 1].transform.rotation = player.transform.rotation;
			player.SetActive (false);
			Cars [excavatorselectionscript.robot - 1].SetActive (true);
			miniMap.GetComponent<MapCanvasController> ().playerTransform = Cars [excavatorselectionscript.robot - 1].transform;

			// Controls child 9 appears in the car from level 3 on and is hidden again on the way
			// back.
			if (LevelManager.Instance.currentLevel.levelNumber != 1 && LevelManager.Instance.currentLevel.levelNumber != 2) {
				controlls.transform.GetChild (9).gameObject.SetActive (true);
			}

			// In the car, controls 1 and 2 are hidden either way; with the rifle out child 4 is
			// hidden too, and without it child 0. Robot 6's car shows children 6 and 7, and child
			// 5 appears on every level except 2.
			if (gunPicked)
			{
				controlls.transform.GetChild (1).gameObject.SetActive (false);
				controlls.transform.GetChild (2).gameObject.SetActive (false);
				controlls.transform.GetChild (4).gameObject.SetActive (false);
				if (excavatorselectionscript.robot == 6) {
					controlls.transform.GetChild (6).gameObject.SetActive (true);
					controlls.transform.GetChild (7).gameObject.SetActive (true);
				}
				if (LevelManager.Instance.currentLevel.levelNumber != 2) {
					controlls.transform.GetChild (5).gameObject.SetActive (true);
				}
			} 
			else 
			{
				controlls.transform.GetChild (0).gameObject.SetActive (false);
				controlls.transform.GetChild (1).gameObject.SetActive (false);
				controlls.transform.GetChild (2).gameObject.SetActive (false);
				if (excavatorselectionscript.robot == 6) {
					controlls.transform.GetChild (6).gameObject.SetActive (true);
					controlls.transform.GetChild (7).gameObject.SetActive (true);
				}
				if (LevelManager.Instance.currentLevel.levelNumber != 2) {
					controlls.transform.GetChild (5).gameObject.SetActive (true);
				}
			} 

		}else if (transformed)
		{
			transformed = false;
			if (LevelManager.Instance.currentLevel.levelNumber >= 2) {
				healtbar.GetComponent<UnityEngine.UI.Image> ().sprite = robotFaces [excavatorselectionscript.robot - 1];
			}
			player.transform.position = new Vector3(Cars [excavatorselectionscript.robot - 1].transform.position.x, Cars [excavatorselectionscript.robot - 1].transform.position.y-1f, Cars [excavatorselectionscript.robot - 1].transform.position.z);
			player.transform.rotation = Cars [excavatorselectionscript.robot - 1].transform.rotation;
			Cars [excavatorselectionscript.robot - 1].SetActive (false);
			player.SetActive (true);
			mainCame.GetComponent<Camera> ().enabled = true;
			carCamera.SetActive (false);
			carCanvas.SetActive (false);
			mainCame.SendMessageUpwards ("SetTar", player.transform.GetChild (2));		
			controlls.transform.GetChild (9).gameObject.SetActive (false);

			// With the rifle still out, the robot returns to "idle" with children 1 and 4 shown
			// and 5 hidden. Child 2 is shown only for robots other than Robots[0] and Robots[1].
			if (gunPicked) 
			{
				player.GetComponent<Animator> ().Play("idle");
				controlls.transform.GetChild (1).gameObject.SetActive (true);
				if (excavatorselectionscript.robot == 6) {
					controlls.transform.GetChild (6).gameObject.SetActive (false);
					controlls.transform.GetChild (7).gameObject.SetActive (false);
				}
				if (player == Robots [0] || player == Robots [1]) {
					controlls.transform.GetChild (2).gameObject.SetActive (false);
				} else {
					controlls.transform.GetChild (2).gameObject.SetActive (true);
				}
				controlls.transform.GetChild (4).gameObject.SetActive (true);
				controlls.transform.GetChild (5).gameObject.SetActive (false);
			} 
			else 
			{
				// Without the rifle, child 0 returns on every level except 2, matching Awake
				// hiding it there.
				if (LevelManager.Instance.currentLevel.levelNumber != 2) {
					controlls.transform.GetChild (0).gameObject.SetActive (true);
				}
				if (excavatorselectionscript.robot == 6) {
					controlls.transform.GetChild (6).gameObject.SetActive (false);
					controlls.transform.GetChild (7).gameObject.SetActive (false);
				}
				controlls.transform.GetChild (1).gameObject.SetActive (true);
				if (player == Robots [0] || player == Robots [1]) {
					controlls.transform.GetChild (2).gameObject.SetActive (false);
				} else {
					controlls.transform.GetChild (2).gameObject.SetActive (true);
				}
				controlls.transform.GetChild (5).gameObject.SetActive (false);
			}
			miniMap.GetComponent<MapCanvasController> ().playerTransform = player.transform;
		}
	}
	// Handles Rifle pick
	public void GunPickAndHolster()
	{
		if (!gunPicked)
		{
            isRiflePicked = true;
            gunPicked = true;
			gun.SetActive (true);
			// The button sprite shows the next action, so it reads holster while the rifle is
			// drawn.
			controlls.transform.GetChild (2).GetComponent<Image> ().sprite = holster;
			controlls.transform.GetChild (0).gameObject.SetActive (false);
			controlls.transform.GetChild (4).gameObject.SetActive (true);
			player.GetComponent<PlayerDeath> ().isPickedKid = true;
			player.GetComponent<Animator>().Play("idle");
			// Uses the fire pose that Awake chose for this robot. Holstering restores the pose
			// saved in Awake.
			player.transform.GetChild(2).localPosition = robotCamFirePos;
			player.transform.GetChild(2).localEulerAngles = robotCamFireRot;


		} else if (gunPicked) 
		{
            isRiflePicked = false;
            gunPicked = false;
			gun.SetActive (false);
			controlls.transform.GetChild (2).GetComponent<Image> ().sprite = pick;
			controlls.transform.GetChild (0).gameObject.SetActive (true);
			controlls.transform.GetChild (4).gameObject.SetActive (false);
			player.GetComponent<PlayerDeath> ().isPickedKid = false;
			player.GetComponent<Animator>().Play("Idle");
			player.transform.GetChild(2).localPosition = robotCamNormalPos;
			player.transform.GetChild(2).localEulerAngles = robotCamNormalRot;
		}
			
	}

	public void btnCarPick ()
	{
		// Level 1 car pickup: the tagged scene car is destroyed and Cars[0], activated in Awake,
		// becomes the driven car. Setting transformed makes DisableVehControls also toggle the car
		// canvas.
		transformed = true;
		player.SetActive (false);
		controlls.SetActive (false);
		carCamera.GetComponent<RCC_Camera>().playerCar = Cars[0].transform;
		carCamera.SetActive (true);
		mainCame.GetComponent<Camera> ().enabled = false;
		carCanvas.SetActive (true);
		// This tagged scene car is the one whose minimap marker Play switched on for level 1.
		Destroy (GameObject.FindWithTag ("car"));
		Destination.SetActive (true);
		Destination.GetComponent<MapMarker>().isActive = true;
		miniMap.GetComponent<MapCanvasController> ().playerTransform = Cars [0].transform;
	} 

	public void Info ()
	{
		// The info dialog scales in from 0, and Cross scales it back to 0. Both also toggle the
		// controls, and with them the countdown.
		iTween.ScaleTo (infoDailog, iTween.Hash ("time", 0.5, "x", 1f, "y", 1f, "islocal", true, "easeType", iTween.EaseType.spring));
		DisableVehControls (false);
	}

	public void Cross ()
	{
		iTween.ScaleTo (infoDailog, iTween.Hash ("time", 0.2, "x", 0f, "y", 0f, "islocal", true, "easeType", iTween.EaseType.linear));
		DisableVehControls (true);
	}

	//All Videos
	public void PlayVideo()
	{
		if (LevelManager.Instance.currentLevel.levelNumber == 1)
		{
			player.transform.position = new Vector3 (level1Video [4].transform.position.x, level1Video [4].transform.position.y, level1Video [4].transform.position.z);
			player.transform.rotation = level1Video [4].transform.rotation;

			Cars [0].SetActive (false);
			level1Video [0].SetActive (true);
			level1Video [2].SetActive (true);
			level1Video [3].SetActive (true);
			player.SetActive (true);
			mainCame.GetComponent<Camera> ().enabled = true;
			carCamera.SetActive (false);
			mainCame.SendMessageUpwards ("SetTar1");

			StartCoroutine (LevelVideo ());
		}
	} 

	/// <summary>
	/// Timeline after the first frame: at 2.0 s object 0 is swapped for object 1; at 4.5 s object 2
	/// stops shooting and idles; at 6.5 s object 3 does the same; at 7.5 s object 1 idles.
	/// levelComplete waits endVideoTime alongside this, so a shorter endVideoTime lets the end
	/// steps start mid-sequence.
	/// </summary>
	IEnumerator LevelVideo()
	{
		yield return new WaitForSeconds(0f);

		if (LevelManager.Instance.currentLevel.levelNumber == 1)
		{
			yield return new WaitForSeconds (2.0f);
			level1Video [0].SetActive (false);
			level1Video [1].SetActive (true);
			yield return new WaitForSeconds (2.5f);
			level1Video [2].GetComponent<VideoShooting> ().enabled = false;
			level1Video [2].GetComponent<Animator> ().Play ("Idle");
			yield return new WaitForSeconds (2.0f);
			level1Video [3].GetComponent<VideoShooting> ().enabled = false;
			level1Video [3].GetComponent<Animator> ().Play ("Idle");
			yield return new WaitForSeconds (1.0f);
			level1Video [1].GetComponent<Animator> ().Play ("Idle");
		}
	}

	/// <summary>
	/// Called when Skip's slide finishes. It defers one frame, then ends the level as a success.
	/// </summary>
	IEnumerator Skiped()
	{
		yield return new WaitForSeconds (0f);
		LevelSuccess ();
	}
}
