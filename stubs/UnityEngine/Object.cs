// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): the members the scripts call, doing their real work.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }

		/// <summary>
		/// Clones the whole object, children and components, pointing references inside the copy
		/// at the copies, and puts the copy in the running scene.
		/// </summary>
		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			Dictionary<Object, Object> map = new Dictionary<Object, Object> ();
			// Only a GameObject can be the original in this stub, where a component throws at this
			// cast; Unity also clones from a component and returns the copy's matching component.
			GameObject copy = ((GameObject)(Object)original).Copy (map);
			foreach (Object o in map.Values) {
				for (Type type = o.GetType (); type != null; type = type.BaseType) {
					foreach (FieldInfo field in type.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (field.GetValue (o) is Object target && map.TryGetValue (target, out Object twin)) {
							field.SetValue (o, twin);
						}
					}
				}
			}
			copy.name = original.name + "(Clone)";
			copy.transform.parent = null;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return (T)map[original];
		}

		/// <summary>
		/// Removes the object at the end of the frame, or once t seconds of game time have passed;
		/// a later call never postpones an earlier one.
		/// </summary>
		public static void Destroy (Object obj, float t = 0f) {
			// Only GameObjects can be destroyed in this stub, where a component throws at this
			// cast; Unity's Destroy also removes a single component.
			GameObject go = (GameObject)obj;
			float due = Time.time + t;
			if (!Host.doomed.TryGetValue (go, out float earlier) || due < earlier) {
				Host.doomed[go] = due;
			}
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal readonly int serial = ++Host.serials;
		bool active = true;

		public Transform transform { get; private set; }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.roots.Add (this);
		}

		GameObject (string name, bool active) {
			this.name = name;
			this.active = active;
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T GetComponent<T> () {
			foreach (Component c in components) {
				if (c is T found) {
					return found;
				}
			}
			return default (T);
		}

		public Component GetComponent (Type type) {
			return components.Find (type.IsInstanceOfType);
		}

		public T[] GetComponents<T> () {
			return components.OfType<T> ().ToArray ();
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		public Component AddComponent (Type type) {
			// No Awake or OnEnable runs when a component is added here, unlike Unity; Host.Frame
			// calls only Start and Update.
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		internal GameObject Copy (Dictionary<Object, Object> map) {
			GameObject copy = new GameObject (name, active);
			map[this] = copy;
			foreach (Component c in components) {
				Component twin = c.Copy ();
				map[c] = twin;
				copy.components.Add (twin);
			}
			copy.transform = (Transform)map[transform];
			foreach (Transform child in transform.children) {
				copy.transform.children.Add (child.gameObject.Copy (map).transform);
			}
			return copy;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () {
			return gameObject.GetComponent<T> ();
		}

		internal virtual Component Copy () {
			return (Component)MemberwiseClone ();
		}
	}

	public class Behaviour : Component {
		internal bool started;

		/// <summary>A disabled behaviour gets no Update.</summary>
		public virtual bool enabled { get; set; } = true;
		public bool isActiveAndEnabled { get { return enabled && gameObject.activeInHierarchy; } }

		internal override Component Copy () {
			Behaviour copy = (Behaviour)base.Copy ();
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Behaviour {
		public static void print (object message) {
			Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Position, rotation and scale relative to a parent; the world values follow the parent's
	/// position and rotation.
	/// </summary>
	public class Transform : Component {
		Transform mParent;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3 (1f, 1f, 1f);

		public Transform parent {
			get { return mParent; }
			set {
				if (mParent != null) {
					mParent.children.Remove (this);
				}
				Host.roots.Remove (gameObject);
				// Unlike Unity, which keeps the world position when the parent is set this way,
				// this stub keeps the local values, so the world position changes.
				mParent = value;
				if (value != null) {
					value.children.Add (this);
				} else {
					Host.roots.Add (gameObject);
				}
			}
		}

		public Vector3 position {
			// localScale plays no part here; Unity also scales the local offset by the parent's
			// scale.
			get { return mParent == null ? localPosition : mParent.position + mParent.rotation * localPosition; }
			set { localPosition = mParent == null ? value : Quaternion.Inverse (mParent.rotation) * (value - mParent.position); }
		}

		public Quaternion rotation {
			get { return mParent == null ? localRotation : mParent.rotation * localRotation; }
			set { localRotation = mParent == null ? value : Quaternion.Inverse (mParent.rotation) * value; }
		}

		public Vector3 forward { get { return rotation * new Vector3 (0f, 0f, 1f); } }

		public void Rotate (float xAngle, float yAngle, float zAngle) {
			localRotation = localRotation * Quaternion.Euler (xAngle, yAngle, zAngle);
		}

		internal override Component Copy () {
			Transform copy = (Transform)base.Copy ();
			copy.children = new List<Transform> ();
			return copy;
		}
	}
}
