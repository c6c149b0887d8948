/*
 * Holds per-level settings and runs the level selection screen. LevelManager is a serializable
 * settings record with a lazily created static Instance. Its currentLevel field refers to the
 * chosen level's settings and, being reachable through a static, stays readable after a scene
 * change. SelectionScene reads the unlocked count from PlayerPrefs in Awake and unlocks the
 * matching Level buttons in Start. OpenLevel points LevelManager.Instance.currentLevel at the
 * picked entry when the selected robot is allowed for that level.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;
using UnityEngine.SocialPlatforms;

using MovementEffects;
using ExtensionMethods;
using UnityEngine.UI;

[Serializable]
public class LevelManager
{
	private static LevelManager instance;
	[HideInInspector]
	public LevelManager currentLevel;

	//Enemy
	public int NumOfEnemies;
	public int NumOfInitialEnemies;
	public int  EnemieSpawnWait;

	//Tank
	public int NumOfTanks;
	public int NumOfInitialTanks;
	public int TankSpawnWait;

	//Player
	public bool isPlayerHelper;

	//Time
	[Space (10)]
	public float Time;
	public float levelStartTime;
	public bool isEnableTime;

	//Coins
	[Space (10)]
	public int CoinsOnComplete;

	//Level Number
	public int levelNumber;

	//GameFlow
	[Space (10)]
	public bool willStartWithVideo;
	public bool willEndWithVideo; 
	public bool willStartWithDailog;
	public bool willEndWithDailog;

	//End level time
	[Space (10)]
	public float endVideoTime;
	public float completeDialogArivalTime;

	//Level Mission 
	[Space (10)]
	public string MissionStatement;
	//Singleton
	private LevelManager(){

	}
	public static LevelManager Instance {

		get{ 
			if (instance == null) {
				// Created on first access; other classes cannot call the private constructor
				// directly.
				instance = new LevelManager ();
			}
			return instance;
		}
	}
}


public class SelectionScene : MonoBehaviour
{

    public GameObject Loading;


	[Space(15f)]
	public LevelManager[] levels;

	private int currentLevels;
    private int unlockedLevels;
    private CustomContoller instance;


    void Awake()
    {
        print(LevelManager.Instance.MissionStatement);

        // An unset key reads 0, so a new player starts with level 1 open; a stored 21 is pulled
        // back to 20.
        if (PlayerPrefs.GetInt("LevelOpen") == 0)
            PlayerPrefs.SetInt("LevelOpen", 1);
		if (PlayerPrefs.GetInt ("LevelOpen") == 21)
			PlayerPrefs.SetInt ("LevelOpen", 20);
        unlockedLevels = PlayerPrefs.GetInt("LevelOpen");
    }



    void Start()
    {

        for (int i = 1; i <= unlockedLevels; i++)
        {
            // Level1 through LevelN must all exist in the scene, or Find returns null and this
            // throws. For each unlocked level the first child is hidden and the Button enabled.
            GameObject.Find("Level" + i).transform.GetChild(0).gameObject.SetActive(false);
            GameObject.Find("Level" + i).GetComponent<Button>().enabled = true;
        }
        Time.timeScale = 1;
    }


    void Update()
    {
    }

    public void OpenLevel(int num)
    {
		// Levels 1 and 2 accept only robot value 1.
		if (num == 1 || num == 2) {
			if (excavatorselectionscript.robot == 1) {
				// levels is indexed from zero, so level 2 uses levels[1]. The element is shared
				// rather than copied, so setting levelNumber also changes that array entry.
				LevelManager.Instance.currentLevel = levels [num - 1];
				LevelManager.Instance.currentLevel.levelNumber = num;
				Loading.SetActive (true);
			
				GameObject.Find ("Level" + num).GetComponent<Image> ().enabled = false;
			} else {
				// The level object's second child is shown when the selected robot is not allowed.
				GameObject.Find ("Level" + num).transform.GetChild (1).gameObject.SetActive (true);
				print ("You can not play this level with this player!");
			}
		} else if (num <= 15) {
			// Levels 3 to 15 accept any robot value except 6; numbers above 15 fall through and
			// nothing happens.
			if(excavatorselectionscript.robot != 6){
				LevelManager.Instance.currentLevel = levels [num - 1];
				LevelManager.Instance.currentLevel.levelNumber = num;
				Loading.SetActive (true);

				GameObject.Find ("Level" + num).GetComponent<Image> ().enabled = false;
			}else{
				GameObject.Find ("Level" + num).transform.GetChild (1).gameObject.SetActive (true);
				print ("You can not play this level with this player!");
			}
		
		}
			
		}

    public void homeButtonPressed()
    {
        Application.LoadLevel("MainMenu");
    }
    public void backBtnPressed()
    {
        Application.LoadLevel("MainMenu");
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    public void backlevel()
    {
		Application.LoadLevel ("MainMenu");
    }
}
