// Stand-in for Unity's PlayerPrefs, Time, Random, Application and TextAreaAttribute.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>Saved values, kept for the run; an unset key reads as 0 or "".</summary>
	public static class PlayerPrefs {
		static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object> (StringComparer.Ordinal);

		/// <summary>Every saved key and value, for the host.</summary>
		public static IEnumerable<KeyValuePair<string, object>> all { get { return values; } }

		public static int GetInt (string key) {
			return values.TryGetValue (key, out object value) && value is int number ? number : 0;
		}

		public static void SetInt (string key, int value) {
			values[key] = value;
		}

		public static string GetString (string key) {
			return values.TryGetValue (key, out object value) && value is string text ? text : "";
		}

		public static void SetString (string key, string value) {
			values[key] = value;
		}

		public static void DeleteAll () {
			values.Clear ();
		}
	}

	public static class Time {
		/// <summary>The frame step times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		/// <summary>Game time: the sum of deltaTime.</summary>
		public static float time { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Random {
		static readonly System.Random generator = new System.Random ();

		/// <summary>From min up to, not including, max.</summary>
		public static int Range (int min, int max) {
			return generator.Next (min, max);
		}
	}

	public static class Application {
		public static string bundleIdentifier = "com.samplestudio.game";

		/// <summary>Set by Quit, for the host.</summary>
		public static bool quitRequested { get; internal set; }

		public static void Quit () {
			quitRequested = true;
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("open " + url);
		}
	}

	public class TextAreaAttribute : Attribute {
	}
}

namespace UnityEngine.UI {
}
