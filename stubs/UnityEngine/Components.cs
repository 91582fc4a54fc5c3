// Stand-in for Unity's Rigidbody, Collision, AudioSource and Animator: a body moves by its
// velocity each frame (done by the host's frame); the Animator keeps its parameters and the time
// since it started, with every clip taken as one second long.
using System.Collections.Generic;

namespace UnityEngine {

	public class Rigidbody : Component {
		public Vector3 velocity { get; set; }
	}

	public class Collision {
		public GameObject gameObject { get; }

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	public class AudioSource : Behaviour {
	}

	public struct AnimatorStateInfo {
		public float normalizedTime { get; }

		public AnimatorStateInfo (float normalizedTime) {
			this.normalizedTime = normalizedTime;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, int> integers = new Dictionary<string, int> ();
		HashSet<string> triggers = new HashSet<string> ();
		float startTime = Time.time;

		public void SetInteger (string name, int value) {
			integers[name] = value;
		}

		public int GetInteger (string name) {
			integers.TryGetValue (name, out int value);
			return value;
		}

		public void SetTrigger (string name) {
			triggers.Add (name);
		}

		/// <summary>True once the trigger has been set.</summary>
		public bool GetBool (string name) {
			return triggers.Contains (name);
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) {
			return new AnimatorStateInfo (Time.time - startTime);
		}

		internal override Component Copy () {
			Animator copy = (Animator)base.Copy ();
			copy.integers = new Dictionary<string, int> (integers);
			copy.triggers = new HashSet<string> (triggers);
			copy.startTime = Time.time;
			return copy;
		}
	}
}
