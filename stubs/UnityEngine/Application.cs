/*
 * Stand-in for the Unity engine's application services (UnityEngine): levels, saved preferences
 * and the log. A level is a scene builder that the host registers by name. PlayerPrefs are kept in
 * the file that the PLAYERPREFS_FILE setting names (playerprefs.txt in the current folder when
 * unset), one key=value a line. There is no browser: OpenURL writes the address.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class Application {
		/// <summary>
		/// For the host: the builder of each scene, by name.
		/// </summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel (string name) {
			Engine.Load(name);
		}

		public static void OpenURL (string url) {
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class PlayerPrefs {
		static string file;
		static Dictionary<string, int> values;

		/// <summary>
		/// Read again whenever the setting names another file.
		/// </summary>
		static Dictionary<string, int> Values {
			get {
				string named = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
				if (named != file) {
					file = named;
					values = new Dictionary<string, int>();
					if (File.Exists(file)) {
						foreach (string line in File.ReadAllLines(file)) {
							string[] pair = line.Split('=');
							values[pair[0]] = int.Parse(pair[1]);
						}
					}
				}
				return values;
			}
		}

		public static int GetInt (string key) {
			int value;
			return Values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value) {
			Values[key] = value;
		}

		public static void Save () {
			Dictionary<string, int> saved = Values;
			File.WriteAllLines(file, saved.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
