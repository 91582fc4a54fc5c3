using UnityEngine;

public class helicopterMovement : MonoBehaviour {

public GameObject HelicopterWings;
private float movex;
		// Use this for initialization
		void Start () {
		   movex = 3;
		
		}
		
		// Update is called once per frame
		void Update () {
				// Rotation and movement are per frame, not scaled by time, so speed depends on
				// frame rate.
				HelicopterWings.transform.Rotate (0,16,0);

				// Starts at x = 3 and moves 0.1 per frame with no limit; after 100 frames it is at
				// x = 13.
				movex = movex + 0.1f;
				transform.position = new Vector3 (movex, transform.position.y, transform.position.z);
		}
}
