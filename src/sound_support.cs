using UnityEngine;

public class sound_support : MonoBehaviour {

	// Use this for initialization
	void Start () {
}
	
	// Update is called once per frame
	void Update () {

		// A saved value of 1 mutes the music and 0, including unset, plays it; any other value
		// leaves the source as it is.
		if (PlayerPrefs.GetInt ("MainSound") == 0)
		{
			GetComponent<AudioSource>().enabled = true;
		}
		
		if (PlayerPrefs.GetInt ("MainSound") == 1) 
		{
			GetComponent<AudioSource>().enabled = false;
		}
}
}
