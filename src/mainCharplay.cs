using UnityEngine;
using UnityEngine.SceneManagement;

public class mainCharplay : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Past 1, state 0 has played through once, so the stored level loads.
		if (GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).normalizedTime > 1) {
			print("loadeddddd......");
			SceneManager.LoadScene(PlayerPrefs.GetString("levename"));
		}
	}
}
