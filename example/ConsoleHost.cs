// The console host: does the Unity editor's and the phone's part. It builds the scenes, loads
// MainPage and reads commands from standard input, one a line, until input ends or the game
// quits: click <Method>, frames <n>, hit <name>, move <name> <z>, show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class ConsoleHost {
	const float Step = 1f / 60f;
	const string Usage = "commands: click <Method> | frames <n> | hit <name> | move <name> <z> | show";

	public static void Main () {
		Start ();
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine ()) != null) {
			Command (line);
		}
		if (Application.quitRequested) {
			Console.WriteLine ("quit");
		}
	}

	/// <summary>Builds the build list and loads its first scene, MainPage, and its first frame.</summary>
	public static void Start () {
		Scenes.Register ();
		Host.Start (0);
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name);
		Run (1);
	}

	public static void Command (string line) {
		string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = word.Length > 0 ? word[0] : "";
		if (verb == "click" && word.Length == 2) {
			Click (word[1]);
		} else if (verb == "frames" && word.Length == 2 && int.TryParse (word[1], out int n)) {
			Run (n);
		} else if (verb == "hit" && word.Length == 2) {
			Hit (word[1]);
		} else if (verb == "move" && word.Length == 3 && float.TryParse (word[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float z)) {
			Move (word[1], z);
		} else if (verb == "show" && word.Length == 1) {
			Show ();
		} else if (verb != "") {
			Console.WriteLine (Usage);
		}
	}

	/// <summary>
	/// Runs n frames; when the last one loads a scene, the new scene's first frame runs too, as
	/// the phone draws it.
	/// </summary>
	public static void Run (int n) {
		bool loaded = false;
		for (int i = 0; i < n && !Application.quitRequested; i++) {
			loaded = Host.Frame (Step);
			if (loaded) {
				Console.WriteLine ("scene " + SceneManager.GetActiveScene ().name);
			}
		}
		if (loaded) {
			Run (1);
		}
	}

	/// <summary>A tap: the public method of that name on the first behaviour that has it.</summary>
	static void Click (string method) {
		foreach (MonoBehaviour b in Host.Behaviours ()) {
			MethodInfo m = b.GetType ().GetMethod (method, Type.EmptyTypes);
			if (m != null) {
				m.Invoke (b, null);
				Run (1);
				return;
			}
		}
		Console.WriteLine ("no button " + method);
	}

	/// <summary>Physics' part: the newest bullet in flight strikes the newest live object of that name.</summary>
	static void Hit (string name) {
		GameObject bullet = Host.Newest (g => g.name == "Bullet(Clone)" || g.name == "RgmBullet(Clone)");
		GameObject target = Host.Newest (g => g.name == name && !Host.Doomed (g));
		if (bullet == null) {
			Console.WriteLine ("no bullet in flight");
		} else if (target == null) {
			Console.WriteLine ("no " + name);
		} else {
			Host.Collide (target, bullet);
			Run (1);
		}
	}

	/// <summary>Navigation's part: puts the newest object of that name at local z.</summary>
	static void Move (string name, float z) {
		GameObject go = Host.Newest (g => g.name == name);
		if (go == null) {
			Console.WriteLine ("no " + name);
			return;
		}
		Vector3 p = go.transform.localPosition;
		go.transform.localPosition = new Vector3 (p.x, p.y, z);
	}

	static void Show () {
		Scene scene = SceneManager.GetActiveScene ();
		Console.WriteLine ("scene " + scene.name + " " + scene.buildIndex);
		List<GameObject> all = Host.Objects ();
		foreach (GameObject go in all) {
			UILabel label = go.GetComponent<UILabel> ();
			if (label != null) {
				Console.WriteLine ("label " + go.name + ": " + label.text);
			}
		}
		foreach (GameObject go in all) {
			UISprite sprite = go.GetComponent<UISprite> ();
			if (sprite != null) {
				Console.WriteLine ("sprite " + go.name + ": " + sprite.color.a.ToString ("0.###", CultureInfo.InvariantCulture) + (sprite.enabled ? " on" : " off"));
			}
		}
		foreach (GameObject go in all) {
			if (go.GetComponent<TweenPosition> ()?.enabled == true) {
				Console.WriteLine ("panel " + go.name);
			}
		}
		List<string> clones = all.ConvertAll (g => g.name).FindAll (n => n.EndsWith ("(Clone)"));
		foreach (string name in new SortedSet<string> (clones, StringComparer.Ordinal)) {
			Console.WriteLine ("clone " + name + " x" + clones.FindAll (n => n == name).Count);
		}
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.all) {
			Console.WriteLine ("pref " + pref.Key + "=" + pref.Value);
		}
	}
}
