/*
 * Runs the main menu scene. Awake starts the menu music. Start logs the screen and, when the
 * "ChartBoastPart" preference is 1, requests an interstitial, alternating between two placements.
 * It also starts a three-second loading delay and reads how many levels are unlocked. OnPlay then
 * enables that many level buttons and shows the level-select panel, and LoadScenes maps a button
 * number to the scene named Level_N.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using SelteMex;

public class MainMenu_Script : MonoBehaviour
{

    public GameObject StartImage;

    public GameObject LS, Load;
    public Image[] images;
    public int LevelNo;


    void Awake()
    {
        // Awake runs before Start, so the music is already playing when Start may call Play on the
        // same source again.
        GameObject.Find("MM").GetComponent<AudioSource>().Play();
    }
    void Start()
    {

        // GetInt returns 0 for a missing key, so a first launch takes this branch and skips the
        // returning branch below.
        if (PlayerPrefs.GetInt("ChartBoastPart") != 1)
        {
            MelrovikAds.logScreen ("Showing Main Menu");
        }
            

        if (MelrovikAds.areAllAdsRemoved()) // if all ads are removed....true, false otherwise
        {
        }

        // if user comes from level select and not first time
        if ((PlayerPrefs.GetInt("ChartBoastPart")) == 1)               // User appears from level selection scene
        {
            MelrovikAds.logScreen("User came back to Main Menu");
            // Alternates placements on each return: 0 or missing requests "MainMenu" and stores 1,
            // and the next return requests the other placement and stores 0.
            if (PlayerPrefs.GetInt("MM_Ad_Call") == 0)
            {
                MelrovikAds.getInterestitial ("MainMenu");

                Debug.Log ("MM AD HZ");
                PlayerPrefs.SetInt("MM_Ad_Call", 1);
            }
            else
            {
                MelrovikAds.getInterestitial ("BackToMenu ");

                Debug.Log ("MM AD Unity");
                PlayerPrefs.SetInt ("MM_Ad_Call", 0);
            }



            // Clearing the flag means a later reload of this scene, such as through OnBack, is
            // treated like a first visit until the flag is set to 1 again.
            PlayerPrefs.SetInt ("ChartBoastPart", 0);
            GameObject.Find ("MM").GetComponent<AudioSource> ().Play ();
        }
        // Started by name, so StopCoroutine("Loading") could cancel it before the panels swap.
        StartCoroutine("Loading");

        // The default of 1 means a fresh install has only the first level button enabled.
        LevelNo = PlayerPrefs.GetInt("LevelUnlocked", 1);

        // Writing the value back stores the default, so later reads without a default, as in
        // TriggerScript, get 1 rather than 0.
        PlayerPrefs.SetInt("LevelUnlocked", PlayerPrefs.GetInt("LevelUnlocked", 1));
    }
    /* To use on rateus button*/
    public void rateUSButton(){
        /* You should log this event in you reporting service */
        MelrovikAds.logScreen("Rate us Cliked");
        /* Browse to your app's android play store page here*/
        Application.OpenURL("market://details?id=" + AdNetworkID_Android.PACKAGE_NAME);
    }
    public void moreAppsButton()
    {
        /* You should log this event in you reporting service */
        MelrovikAds.logScreen("More apps Clicked");
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Game+Studio");
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so a time scale other than 1 stretches or shortens this
    /// delay.
    /// </summary>
    IEnumerator Loading()
    {
        yield return new WaitForSeconds(3f);
        
        Load.SetActive(false);
        StartImage.SetActive(true);
    }
    public void OnPlay()
    {
       

        // Enables images[0] through images[LevelNo - 1], so LevelNo 3 enables the first three
        // buttons; images needs at least LevelNo entries.
        for (int i = 0; i < LevelNo; i++ )
        {
            images[i].GetComponent<Button>().interactable = true;
        }
        StartImage.SetActive(false);
        LS.SetActive(true);
    }
    public void OnBack()
    {
        // Reloading the current scene resets every panel to its scene state and runs Awake and
        // Start again.
        Application.LoadLevel(Application.loadedLevel);
    }
    public void LoadScenes(int LevelNumber)
    {
        GameObject.Find("Selection").GetComponent<AudioSource>().Play();
        // Numbers outside 1 to 18 match no case, so only the click sound plays and no scene loads.
        switch (LevelNumber)
        {
            case 1:
                Application.LoadLevel("Level_1");
                break;
            case 2:
                Application.LoadLevel("Level_2");
                break;
			case 3:
			    Application.LoadLevel("Level_3");
			    break;
			case 4:
			    Application.LoadLevel("Level_4");
			    break;
			case 5:
			    Application.LoadLevel("Level_5");
			    break;
			case 6:
			    Application.LoadLevel("Level_6");
			    break;
			case 7:
			    Application.LoadLevel("Level_7");
			    break;
			case 8:
			    Application.LoadLevel("Level_8");
			    break;
			case 9:
			    Application.LoadLevel("Level_9");
			    break;
			case 10:
			    Application.LoadLevel("Level_10");
			    break;
			case 11:
			    Application.LoadLevel("Level_11");
			    break;
			case 12:
			    Application.LoadLevel("Level_12");
			    break;
			case 13:
			    Application.LoadLevel("Level_13");
			    break;
			case 14:
			    Application.LoadLevel("Level_14");
			    break;
			case 15:
			    Application.LoadLevel("Level_15");
			    break;
			case 16:
			    Application.LoadLevel("Level_16");
			    break;
			case 17:
			    Application.LoadLevel("Level_17");
			    break;
			case 18:
			    Application.LoadLevel("Level_18");
			    break;

        }
    }

    IEnumerator Disable_loading()
    {
        yield return new WaitForSeconds(2f);
        
        print("Try to approc");
        Load.SetActive(false);

    }

}
