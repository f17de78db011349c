using System;
using System.IO;
using System.Linq;
using Facebook;
using UnityEngine;
using Xunit;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts logged out, with its own PlayerPrefs file and photo folder, and plays through
/// the example's commands; what the game writes is kept in log.
/// </summary>
public abstract class Play {
	protected readonly StringWriter log = new StringWriter();
	protected readonly string photos = Directory.CreateTempSubdirectory().FullName;

	protected Play () {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(photos, "prefs.txt"));
		Environment.SetEnvironmentVariable("FB_PHOTOS", photos);
		Console.SetOut(log);
		if (Application.scenes.Count == 0) {
			Scenes.Register();
		}
		FB.Logout();
	}

	protected static void Run (params string[] commands) {
		foreach (string command in commands) {
			Program.Run(command);
		}
	}

	protected static int Pref (string key) {
		return PlayerPrefs.GetInt(key);
	}

	protected static T Script<T> () where T : Component {
		return Engine.Live<T>().First();
	}

	protected static GameObject Find (string name) {
		return Engine.objects.FirstOrDefault(go => go.name == name);
	}

	protected static bool Drawn (string text) {
		return GUI.drawn.Any(control => control.Contains(text));
	}
}
