/*
 * Counts down from the inspector value plus two seconds and shows the whole seconds in this
 * object's Text. Over the last ten seconds it plays the Click sound once per second. At zero it
 * fails the level through GamePausing, shows TIME OVER and slows the global time scale to near
 * zero. Setting TimerStop halts the countdown and the sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {
	
	public float timescale;
	public GameObject DialogueBox,controller;
	Text Timer ;
	string TimerShow;
	int Sec = 10;
	public bool TimerStop ;
	int count = 0;
	GameObject Clip;
	
	
	void Start () {
		
		Clip=GameObject.Find("Click");
		Time.timeScale = 1f;
		
		TimerStop = false;
		timescale += 2f;

	}
	
	// Update is called once per frame
	void Update () {
		
		if(TimerStop != true)
		{
			TimerShow = string.Empty + (int)timescale;
			timescale -= Time.deltaTime;
			Timer = gameObject.GetComponent<Text>();
			Timer.text = TimerShow;
			
			// The cast truncates, so the first tick plays once the value falls below 11 and
			// matches Sec 10; Sec then drops to 9, and so on.
			if( (int)timescale == (Sec) && count == 0)
			{
				
				Clip.GetComponent<AudioSource>().Play();
				Sec--;
				
			}
			if (timescale <= 0)
			{
				checkTime();
				Clip.GetComponent<AudioSource>().Stop();
				
			}
		}
		
		else
		{
			Clip.GetComponent<AudioSource>().Stop();
		}
	}
	
	void checkTime ()
	{
		controller.GetComponent<GamePausing>().levelFailed();
		TimerStop = true;
		Time.timeScale = 0.0001f;
		TimerShow = "TIME OVER";
		Timer.text = TimerShow;
		
	}
	
}
