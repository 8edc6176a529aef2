using UnityEngine;

public class GamePausing : MonoBehaviour {

	public GameObject CompleteDialogue, FailDialogue;
	public bool Failed;

	public void CompleteLevel ()
	{
		CompleteDialogue.SetActive (true);
	}

	public void levelFailed ()
	{
		Failed = true;
		FailDialogue.SetActive (true);
	}

	// The dialogues' button back to the menu; the menu counts this as a return.
	public void BackToMenu ()
	{
		PlayerPrefs.SetInt ("ChartBoastPart", 1);
		// A run-out timer left the game at 0.0001, and the menu waits in scaled time.
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
	}
}
