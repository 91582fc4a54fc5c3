using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean state: saved values cleared and MainPage loaded anew. Commands go
/// through the console host, as a player types them.
/// </summary>
public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter ();

	protected GameTest () {
		PlayerPrefs.DeleteAll ();
		Console.SetOut (output);
		ConsoleHost.Start ();
	}

	public void Dispose () {
		Console.SetOut (console);
	}

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Do (params string[] commands) {
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands) {
			ConsoleHost.Command (command);
		}
		return output.ToString ();
	}

	/// <summary>From the main page through the level page and the intro into the level.</summary>
	protected void EnterLevel (int level, int gun = 1) {
		PlayerPrefs.SetInt ("GunNumber", gun);
		Do ("click OnClick_Play", "click OnClick_Level" + level, "frames 62");
		Assert.Equal ("Level" + level, Scene);
	}

	/// <summary>One press and release of fire; the bullet strikes the target; then frames pass.</summary>
	protected string Shoot (string target, int frames = 45) {
		return Do ("click OnPress_fire", "click OnRelease_fire", "hit " + target, "frames " + frames);
	}

	protected static string Scene { get { return SceneManager.GetActiveScene ().name; } }

	protected static int Pref (string key) {
		return PlayerPrefs.GetInt (key);
	}

	protected static GameObject Newest (string name) {
		return Host.Newest (g => g.name == name);
	}

	protected static T Newest<T> (string name) {
		return Newest (name).GetComponent<T> ();
	}

	protected static int Count (string name) {
		return Host.Objects ().FindAll (g => g.name == name).Count;
	}

	protected static int Times (string text, string part) {
		return text.Split (part).Length - 1;
	}
}
