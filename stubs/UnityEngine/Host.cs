// The host side of the Unity stand-in: the build list with a builder for each scene, the running
// scene's objects, the frame, prefabs kept out of the scene, and collisions delivered to an object.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Host {
		/// <summary>The scenes in build order, each with the builder that makes its objects.</summary>
		public static readonly List<KeyValuePair<string, Action>> build = new List<KeyValuePair<string, Action>> ();

		internal static readonly List<GameObject> roots = new List<GameObject> ();
		internal static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float> ();
		internal static int serials;
		internal static Scene active;
		static int pending = -1;

		/// <summary>Starts the run anew: time at 0 and normal speed, then the scene loaded now.</summary>
		public static void Start (int sceneBuildIndex) {
			Time.time = 0f;
			Time.timeScale = 1f;
			Application.quitRequested = false;
			Load (sceneBuildIndex, true);
		}

		internal static void Load (int index, bool now) {
			if (index < 0 || index >= build.Count) {
				throw new ArgumentException ("Scene " + index + " is not in the build list.");
			}
			pending = index;
			if (now) {
				SwitchScene ();
			}
		}

		static void SwitchScene () {
			roots.Clear ();
			doomed.Clear ();
			active = new Scene (build[pending].Key, pending);
			pending = -1;
			build[active.buildIndex].Value ();
		}

		/// <summary>Takes the object out of the scene, to be instantiated from.</summary>
		public static GameObject Prefab (GameObject go) {
			roots.Remove (go);
			return go;
		}

		/// <summary>The running scene's objects, each before its children.</summary>
		public static List<GameObject> Objects () {
			List<GameObject> list = new List<GameObject> ();
			foreach (GameObject root in roots) {
				list.AddRange (Tree (root));
			}
			return list;
		}

		/// <summary>The object and all below it, each before its children.</summary>
		public static List<GameObject> Tree (GameObject root) {
			List<GameObject> list = new List<GameObject> { root };
			foreach (Transform child in root.transform.children) {
				list.AddRange (Tree (child.gameObject));
			}
			return list;
		}

		/// <summary>The behaviours of the scene's active objects.</summary>
		public static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject go in Objects ()) {
				if (go.activeInHierarchy) {
					list.AddRange (go.GetComponents<MonoBehaviour> ());
				}
			}
			return list;
		}

		/// <summary>The most recently made object of the scene that matches.</summary>
		public static GameObject Newest (Predicate<GameObject> match) {
			GameObject newest = null;
			foreach (GameObject go in Objects ()) {
				if (match (go) && (newest == null || go.serial > newest.serial)) {
					newest = go;
				}
			}
			return newest;
		}

		/// <summary>True when the object's root is due to be destroyed.</summary>
		public static bool Doomed (GameObject go) {
			Transform t = go.transform;
			while (t.parent != null) {
				t = t.parent;
			}
			return doomed.ContainsKey (t.gameObject);
		}

		/// <summary>
		/// One frame: Start once for each active, enabled behaviour before its first Update, then
		/// Update, then bodies move, timed destroys run and a loaded scene replaces this one.
		/// Returns true when a scene was loaded.
		/// </summary>
		public static bool Frame (float step) {
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour b in live) {
				if (!b.started && b.isActiveAndEnabled) {
					b.started = true;
					Call (b, "Start");
				}
			}
			foreach (MonoBehaviour b in live) {
				if (b.started && b.isActiveAndEnabled) {
					Call (b, "Update");
				}
			}
			foreach (GameObject go in Objects ()) {
				Rigidbody body = go.GetComponent<Rigidbody> ();
				if (body != null && go.activeInHierarchy) {
					go.transform.position = go.transform.position + body.velocity * Time.deltaTime;
				}
			}
			foreach (KeyValuePair<GameObject, float> due in new List<KeyValuePair<GameObject, float>> (doomed)) {
				if (due.Value <= Time.time) {
					doomed.Remove (due.Key);
					if (due.Key.transform.parent != null) {
						due.Key.transform.parent.children.Remove (due.Key.transform);
					}
					roots.Remove (due.Key);
				}
			}
			if (pending < 0) {
				return false;
			}
			SwitchScene ();
			return true;
		}

		/// <summary>Calls OnCollisionEnter, public or private, on the object's behaviours.</summary>
		public static void Collide (GameObject target, GameObject other) {
			foreach (Component c in target.components.ToArray ()) {
				Call (c, "OnCollisionEnter", new Collision (other));
			}
		}

		static void Call (Component c, string method, params object[] args) {
			MethodInfo m = c.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Array.ConvertAll (args, a => a.GetType ()), null);
			try {
				m?.Invoke (c, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
			}
		}
	}
}
