// The example program does the engine's part: builds the scenes, plays frames, presses the buttons named on input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	static GameObject script, pointer, spinner;

	public static void Main ()
	{
		// built starts at -1, so the first frame loop always builds the scene that LoadLevel(0)
		// chose; after that, a scene is rebuilt whenever a script changes Application.loadedLevel.
		int built = -1;
		Application.LoadLevel (0);
		// The loop starts with an empty line, so 150 frames run before any input is read.
		for (string line = ""; line != null; line = Console.ReadLine ()) {
			string[] words = line.Split (' ');
			var behaviour = script?.GetComponent<MonoBehaviour> ();
			// Each line names a public method of the current scene's script, followed by integer
			// arguments; for example, "Select 1" calls Select with the boxed int 1, and int.Parse
			// throws on any argument that is not an integer.
			behaviour?.GetType ().GetMethod (words[0])?.Invoke (behaviour, words.Skip (1).Select (word => (object)int.Parse (word)).ToArray ());
			// 150 frames of 0.02 s move Time.time on by 3 seconds for each input line.
			for (int frame = 0; frame < 150; frame++) {
				if (built != Application.loadedLevel)
					Build (built = Application.loadedLevel);
				PlayerLoop.Frame (0.02f);
			}
			// Only scenes numbered above 2 print; level 2 builds the same objects but prints
			// nothing.
			if (built > 2)
				Console.WriteLine ("map pointer at " + pointer.transform.position + ", spinning object at " + spinner.transform.rotation.eulerAngles.y.ToString ("0.#"));
		}
	}

	public static GameObject Build (int level)
	{
		// Clearing objects stops the old scene's behaviours from getting frames, and resetting
		// script leaves the gameplay scenes with no script to take input.
		PlayerLoop.objects.Clear ();
		script = null;
		if (level == 0) {
			(script = new GameObject ("Menu")).AddComponent<AudioSource> ();
			var menu = script.AddComponent<MainMenuScene> ();
			menu.spriterenderer = new GameObject ("Splash").AddComponent<Image> ();
			menu.Mainmenu = new GameObject ("Main menu") { activeSelf = false };
			menu.ExitDialoge = new GameObject ("Exit dialog") { activeSelf = false };
		} else if (level == 1) {
			(script = new GameObject ("Level selection")).AddComponent<AudioSource> ();
			var levels = script.AddComponent<LevelSelectionScript> ();
			levels.locks = Enumerable.Range (0, 5).Select (i => new GameObject ("Lock " + i) { activeSelf = false }.transform).ToArray ();
			levels.Loading = new GameObject ("Loading") { activeSelf = false };
			levels.garbagerpanel = new GameObject ("Garbage panel").transform;
			levels.levelpanel = new GameObject ("Level panel") { activeSelf = false }.transform;
		} else {
			var truck = new GameObject ("Truck");
			truck.transform.position = new Vector3 (10, 0, 20);
			pointer = new GameObject ("Map pointer");
			pointer.transform.position = new Vector3 (0, 50, 0);
			pointer.AddComponent<MapPlayerPointer> ().target = truck.transform;
			(spinner = new GameObject ("Spinning object")).AddComponent<Rotate> ();
		}
		return script;
	}
}
