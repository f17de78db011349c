/*
 * The start: a console host that does the engine's part and no more. It registers the scenes,
 * loads Menu (or the scene that the first argument names) and reads one command a line:
 *   load NAME      load a scene
 *   tap X Y        tap a screen point, origin top-left as in GUI rectangles
 *   key NAME       press a key (a, d, space)
 *   wait SECONDS   run frames of a fixed step
 *   quit           save the prefs and stop (so does the end of input)
 * Each command runs its frame(s); then the host prints the controls drawn in the last frame and
 * each scene object's name, tag and position. Log lines print as they come.
 */
using System;
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main (string[] args) {
		Scenes.Register();
		Run("load " + (args.Length > 0 ? args[0] : "Menu"));
		string line;
		while ((line = Console.ReadLine()) != null && Run(line)) {
		}
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Runs one command and prints the screen; false once the command is quit.
	/// </summary>
	public static bool Run (string command) {
		string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length == 0 ? "" : words[0];
		float x = 0, y = 0;
		if (verb == "quit") {
			return false;
		} else if (verb == "load" && words.Length == 2) {
			Application.LoadLevel(words[1]);
			if (Application.loadedLevelName != words[1]) {
				return true;
			}
			Engine.Frame();
		} else if (verb == "tap" && words.Length == 3 && Number(words[1], out x) && Number(words[2], out y)) {
			Input.Tap(x, y);
			Engine.Frame();
		} else if (verb == "key" && words.Length == 2) {
			Input.Press(words[1]);
			Engine.Frame();
		} else if (verb == "wait" && words.Length == 2 && Number(words[1], out x)) {
			for (int frame = 0; frame < Math.Round(x / Time.deltaTime); frame++) {
				Engine.Frame();
			}
		} else {
			Console.WriteLine("Unknown command '" + command + "': try load NAME, tap X Y, key NAME, wait SECONDS or quit.");
			return true;
		}
		Print();
		return true;
	}

	static bool Number (string word, out float value) {
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static void Print () {
		Console.WriteLine("== controls drawn:");
		foreach (string control in GUI.drawn) {
			Console.WriteLine("  " + control);
		}
		Console.WriteLine("== objects in " + Application.loadedLevelName + ":");
		foreach (GameObject go in Engine.objects) {
			Animation animation = go.GetComponent<Animation>();
			string playing = animation == null || animation.playing == null ? "" : ", playing " + animation.playing;
			Console.WriteLine("  " + go.name + " [" + go.tag + "] at " + go.transform.position + playing);
		}
	}
}
