/*
 * Runs the main menu. Start shows a Chartboost interstitial and sets up Google Mobile Ads banner
 * and interstitial requests. After that, each left click casts a ray from this object's camera,
 * and the hit object is matched against the assigned buttons. Buttons flash grey and go back to
 * white through a coroutine, and Play loads a scene after a half-second delay. On Android,
 * releasing Escape shows an interstitial and opens the exit dialog, where No and Yes close it or
 * quit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using ChartboostSDK;

public class MainMenuButtonScript : MonoBehaviour {

    RaycastHit hit;
    public GameObject playButton, moreButton, feedBack, exitDailog, no, yes;

    Camera cam;

    void Awake()
    {
        // Cached in Awake so the cache call comes before the show call in Start.
        Chartboost.cacheInterstitial(CBLocation.Default);
    }
    void Start()
    {
        // WaitForSeconds uses scaled time, so the coroutines below only finish while the time
        // scale is not zero.
        Time.timeScale = 1;
        Chartboost.showInterstitial(CBLocation.Default);
        GoogleMobileAds.Api.MobileAds.Initialize(AdNetworkID_Android.appId);
        GoogleMobileAdsDemoScript.RequestBanner();
        GoogleMobileAdsDemoScript.RequestInterstitial();
        // The Camera must be on this same GameObject, because cam builds every click ray in
        // Update.
        cam = transform.GetComponent<Camera>();
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

        }
        if (Input.GetKeyUp(KeyCode.Escape) && Application.platform == RuntimePlatform.Android)
        {
            GoogleMobileAdsDemoScript.ShowInterstitial();
            if (!exitDailog.activeSelf)
            {
                exitDailog.SetActive(true);
            }
        }
        
        Ray ray = cam.ScreenPointToRay(Input.mousePosition);

        if (Input.GetMouseButtonDown(0))
        {
            // Physics.Raycast only hits 3D colliders, so each button object needs one to respond.
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.gameObject == playButton)
                {
                    playButton.GetComponent<SpriteRenderer>().color = Color.gray;
                    StartCoroutine(ChangeButtonState(playButton));
                    
                    StartCoroutine(PlayDelay());
                }
                if (hit.collider.gameObject == no)
                {
                    exitDailog.SetActive(false);
                    // A new interstitial is requested once the dialog is dismissed, because one
                    // was shown when it opened.
                    GoogleMobileAdsDemoScript.RequestInterstitial();
                }
                if (hit.collider.gameObject == yes)
                {
                    Application.Quit();
                }
                if (hit.collider.gameObject == moreButton)
                {
                    moreButton.GetComponent<SpriteRenderer>().color = Color.gray;
                    StartCoroutine(ChangeButtonState(moreButton));

                    AdNetwork.moreAppsLink();
                }
                if (hit.collider.gameObject == feedBack)
                {
                    feedBack.GetComponent<SpriteRenderer>().color = Color.gray;
                    StartCoroutine(ChangeButtonState(feedBack));

                    AdNetwork.SendFeedbackMail();
                }
            }
        }
    }

    IEnumerator PlayDelay()
    {
        yield return new WaitForSeconds(0.5f);
        // A missing key reads as 0, so a player without the flag skips a scene. From scene index 1
        // this loads 3 at first, and 2 once the flag is 1.
        if (PlayerPrefs.GetInt("1stlevelComplete") == 1)
	    {
	        Application.LoadLevel(Application.loadedLevel + 1);
	    }	
	    else
	    {
	        Application.LoadLevel(Application.loadedLevel + 2);
	    }
    }

    IEnumerator ChangeButtonState(GameObject gob)
    {
        // Waits 0.2 scaled seconds before restoring white, which gives the visible grey flash.
        yield return new WaitForSeconds(0.2f);
        gob.GetComponent<SpriteRenderer>().color = Color.white;
    }
}
