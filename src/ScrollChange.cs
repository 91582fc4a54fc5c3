/*
 * Sets the level list scroll bar once, in Start, from the saved "LevelLocked" count, using four
 * bands.
 */
using UnityEngine;

public class ScrollChange : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
		
		// An unset key reads as 0 and lands in this band; for example, a count of 12 falls in the
		// 9 to 17 band and gives 0.381796.
		if(PlayerPrefs.GetInt ("LevelLocked") <= 8)
		{
			GetComponent<UIScrollBar>().value =0.0001753771f;
		}
		if(PlayerPrefs.GetInt ("LevelLocked") > 8 && PlayerPrefs.GetInt ("LevelLocked") <= 17)
		{
			GetComponent<UIScrollBar>().value =0.381796f;
		}
		if(PlayerPrefs.GetInt ("LevelLocked") > 17 && PlayerPrefs.GetInt ("LevelLocked") <= 25)
		{
			GetComponent<UIScrollBar>().value =0.7072957f;
		}
		if(PlayerPrefs.GetInt ("LevelLocked") > 25)
		{
			GetComponent<UIScrollBar>().value =1f;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
