/*
 * Player entry always plays the Finish-tagged animation and hides the timer. Progress moves
 * forward by one only when the scene is Level_N and the saved "LevelUnlocked" equals N. Replaying
 * an earlier level therefore unlocks nothing new. On Level_18 with a saved value of 18, the second
 * child of the completion dialogue is hidden instead.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Finish trigger: plays the finish animation and, unless the level has already failed, completes
/// it and advances the saved progress.
/// </summary>
public class TriggerScript : MonoBehaviour {
	
	public GameObject controller;
	public GameObject Anim, Timer;
	
	void Start () {

		// Time.timeScale is global and persists across scene loads, so this undoes the near-zero
		// value that TimerScript leaves when time runs out.
		Time.timeScale = 1f;
		// Replaces any inspector value; if no object carries the tag, Anim is null and Play on
		// player entry fails.
		Anim  = GameObject.FindGameObjectWithTag ("Finish");
	
	}
	
	public  void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player") {
			Anim.GetComponent<Animation>().Play();
			if(!controller.GetComponent<GamePausing>().Failed)
			{
			   controller.GetComponent<GamePausing>().CompleteLevel();
			}
		   
			// An inactive object gets no Update calls, so hiding the timer also stops its
			// countdown and its level-failed call.
			Timer.SetActive(false);
			if(controller.GetComponent<GamePausing>().Failed)
				return;
			
			// Read without a default, so a never-saved key gives 0 and no branch matches;
			// MainMenu_Script's Start stores the key.
			int LevelNo = PlayerPrefs.GetInt("LevelUnlocked");

			// The scene name fixes N, so at most one branch matches: finishing Level_3 with saved
			// 3 stores 4, while finishing Level_2 with saved 5 changes nothing.
			if( Application.loadedLevelName == "Level_1" &&
			   LevelNo == 1 )
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_2" &&
			   LevelNo == 2 )
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_4" &&
			   LevelNo == 4)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_6" &&
			   LevelNo == 6)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_3" &&
			   LevelNo == 3 )
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_5" &&
			   LevelNo == 5)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_7" &&
			   LevelNo == 7)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_8" &&
			   LevelNo == 8)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_9" &&
			   LevelNo == 9)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_10" &&
			   LevelNo == 10)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_11" &&
			   LevelNo == 11)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_12" &&
			   LevelNo == 12)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_13" &&
			   LevelNo == 13)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			
			if( Application.loadedLevelName == "Level_14" &&
			   LevelNo == 14)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_15" &&
			   LevelNo == 15)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_16" &&
			   LevelNo == 16)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_17" &&
			   LevelNo == 17)
			{
				PlayerPrefs.SetInt("LevelUnlocked" ,  1 + PlayerPrefs.GetInt("LevelUnlocked"));	
				
			}
			if( Application.loadedLevelName == "Level_18" &&
			   LevelNo == 18)
			{
				// Level_18 is the last, so there is nothing to unlock; CompleteDialogue needs at
				// least two children for GetChild(1).
				controller.GetComponent<GamePausing>().CompleteDialogue.transform.GetChild(1).gameObject.SetActive(false);
			}


		}
	}
	
	
	
}
