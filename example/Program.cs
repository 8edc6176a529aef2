// The start: it plays the engine's part, building each scene's objects, running frames at 50 a
// second and turning typed commands into the player's clicks and contacts.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	/// <summary>
	/// Each scene build refills the fields for its own objects, so commands reach them without a
	/// lookup; the other scene's fields keep their old references.
	/// </summary>
	static MainMenu_Script menu;
	static LS2 ls2;
	static LS_Script lsScript;
	static Collider2D car;
	static GamePausing game;
	static GameObject trigger, trigger1, finish, terrain, power, truck, timer, wheel;
	static WheelCollider wheelCollider;

	public static void Main ()
	{
		// Scene index 0 is the menu and indexes 1 to 18 are Level_1 to Level_18, so
		// Application.loadedLevel equals the level number.
		Engine.scenes = new[] { "MainMenu" }.Concat (Enumerable.Range (1, 18).Select (n => "Level_" + n)).ToArray ();
		// Engine.Load calls this after clearing the object list; every name but the menu builds
		// the same layout, so all 18 levels are alike.
		Engine.build = scene => {
			if (scene == "MainMenu")
				BuildMenu ();
			else
				BuildLevel ();
		};
		Application.LoadLevel ("MainMenu");
		string line;
		// Reading stops at end of input, which is how a test's command script ends Main.
		while ((line = Console.ReadLine ()) != null) {
			var words = line.Split (' ');
			// Any command but wait acts and then runs one frame; wait takes seconds and rounds to
			// frames, so "wait 1.5" runs 75 frames and "wait 0" runs none.
			var frames = 1;
			if (words[0] == "wait")
				frames = (int)Math.Round (float.Parse (words[1]) * 50);
			else if (Application.loadedLevel == 0)
				OnMenu (words);
			else
				InLevel (words);
			// Each frame stands for 0.02 seconds, 50 a second, before Engine.Frame scales it by
			// Time.timeScale.
			for (var i = 0; i < frames; i++)
				Engine.Frame (0.02f);
			// The wheel's x angle prints with at most one decimal: 180 gives "180", 180.25 gives
			// "180.3".
			if (words[0] == "wait" && Application.loadedLevel > 0)
				Console.WriteLine ("timer " + timer.GetComponent<Text> ().text + ", wheel " + wheel.transform.xAngle.ToString ("0.#"));
		}
	}

	static void OnMenu (string[] words)
	{
		switch (words[0]) {
		case "play":
			menu.OnPlay ();
			// Lists the 1-based numbers of interactable buttons: three open ones print "open: 1 2
			// 3".
			Console.WriteLine ("open:" + string.Concat (menu.images.Select ((image, i) => image.GetComponent<Button> ().interactable ? " " + (i + 1) : "")));
			break;
		case "level":
			// n counts from 1; a word that is not a number throws in int.Parse, and 0 or above 18
			// throws on the index.
			var n = int.Parse (words[1]);
			// A button that is not interactable takes no click.
			if (menu.images[n - 1].GetComponent<Button> ().interactable)
				menu.LoadScenes (n);
			break;
		case "back":
			menu.OnBack ();
			break;
		case "rate":
			menu.rateUSButton ();
			break;
		case "more":
			menu.moreAppsButton ();
			break;
		case "stay":
		case "leave":
			// Only the menu scene builds the triggers, so stay and leave belong here; both
			// triggers get the same message, with the car as the collider.
			var message = words[0] == "stay" ? "OnTriggerStay2D" : "OnTriggerExit2D";
			trigger.SendMessage (message, car);
			trigger1.SendMessage (message, car);
			Console.WriteLine ("LS2 " + ls2.anothercheck + ", LS_Script " + lsScript.anothercheck);
			break;
		}
	}

	static void InLevel (string[] words)
	{
		// Every contact command passes the truck's own Collider, on the object tagged Player.
		var contact = truck.GetComponent<Collider> ();
		switch (words[0]) {
		case "finish":
			finish.SendMessage ("OnTriggerEnter", contact);
			break;
		case "ground":
			terrain.SendMessage ("OnTriggerEnter", contact);
			break;
		case "power":
			power.SendMessage ("OnTriggerEnter", contact);
			break;
		case "rpm":
			// Sets what physics would report; RotationWheels reads it through col.
			wheelCollider.rpm = float.Parse (words[1]);
			break;
		case "menu":
			game.BackToMenu ();
			break;
		}
	}

	/// <summary>
	/// The child counts as active only while its parent is, since activeInHierarchy walks up the
	/// parents.
	/// </summary>
	static GameObject Child (string name, GameObject parent)
	{
		var child = new GameObject (name);
		child.transform.SetParent (parent.transform);
		return child;
	}

	/// <summary>
	/// Runs while Engine.Load has building set, so the SetActive calls here print no "hidden" line.
	/// </summary>
	static void BuildMenu ()
	{
		new GameObject ("MM").AddComponent<AudioSource> ();
		new GameObject ("Selection").AddComponent<AudioSource> ();
		menu = new GameObject ("Menu").AddComponent<MainMenu_Script> ();
		menu.Load = new GameObject ("Load");
		menu.StartImage = new GameObject ("StartImage");
		menu.StartImage.SetActive (false);
		menu.LS = new GameObject ("LS");
		menu.LS.SetActive (false);
		// 18 buttons under LS, all locked at build; the menu stores the Image of each, and the
		// Button is found on the same object.
		menu.images = Enumerable.Range (1, 18).Select (n => {
			var button = Child ("Level " + n, menu.LS);
			button.AddComponent<Button> ().interactable = false;
			return button.AddComponent<Image> ();
		}).ToArray ();
		ls2 = new GameObject ("LS2").AddComponent<LS2> ();
		lsScript = new GameObject ("LS_Script").AddComponent<LS_Script> ();
		trigger = new GameObject ("Trigger");
		// primarytrig links each trigger to the object whose anothercheck flag the stay and leave
		// commands print.
		trigger.AddComponent<newcheck> ().primarytrig = ls2.gameObject;
		trigger1 = new GameObject ("Trigger1");
		trigger1.AddComponent<newcheck1> ().primarytrig = lsScript.gameObject;
		car = new GameObject ("Car").AddComponent<Collider2D> ();
	}

	static void BuildLevel ()
	{
		game = new GameObject ("Controller").AddComponent<GamePausing> ();
		game.CompleteDialogue = new GameObject ("CompleteDialogue");
		Child ("MenuButton", game.CompleteDialogue);
		Child ("NextButton", game.CompleteDialogue);
		// Both dialogues start hidden; GamePausing shows one when the level ends.
		game.CompleteDialogue.SetActive (false);
		game.FailDialogue = new GameObject ("FailDialogue");
		game.FailDialogue.SetActive (false);
		new GameObject ("Click").AddComponent<AudioSource> ();
		new GameObject ("Finish") { tag = "Finish" }.AddComponent<Animation> ();
		timer = new GameObject ("Timer");
		timer.AddComponent<Text> ();
		var countdown = timer.AddComponent<TimerScript> ();
		countdown.timescale = 60;
		// The countdown, the finish line and the terrain all report to the same GamePausing.
		countdown.controller = game.gameObject;
		finish = new GameObject ("FinishLine");
		var finishLine = finish.AddComponent<TriggerScript> ();
		finishLine.controller = game.gameObject;
		finishLine.Timer = timer;
		terrain = new GameObject ("Terrain");
		terrain.AddComponent<Terrain_Contact> ().controller = game.gameObject;
		power = new GameObject ("Power");
		power.AddComponent<PowerCharts> ().Power = power;
		// The Player tag tells the truck from other colliders; a test shows an untagged child's
		// contact does not fail the level.
		truck = new GameObject ("Truck") { tag = "Player" };
		truck.AddComponent<Collider> ();
		var wheels = Child ("WheelCollider", truck).AddComponent<RotationWheels> ();
		// The WheelCollider sits on the same object as RotationWheels, and the turned Wheel is
		// kept in the static field that wait prints.
		wheelCollider = wheels.gameObject.AddComponent<WheelCollider> ();
		wheels.col = wheelCollider;
		wheels.Wheel = wheel = Child ("Wheel", truck);
	}
}
