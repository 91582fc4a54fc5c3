using UnityEngine;

/// <summary>
/// The level's pause button: slides the pause panel in and stops time until resume. Refused while
/// a level panel is up.
/// </summary>
public class PauseControl : MonoBehaviour {

	public TweenPosition PausePanel;
	/// <summary>
	/// Bullet_Generat fires no shot while this is true.
	/// </summary>
	public static bool Gamepause;

	void Start () {
		Gamepause = false;
	}
	
	void Update () {
	}

	public void Onclick_pause ()
	{
		if (!game_controller.pausebuttoncont)
		{
			PausePanel.PlayForward ();
			Gamepause = true;
			Time.timeScale = 0;
		}
	}

	public void Onclick_resume ()
	{
		PausePanel.PlayReverse ();
		Gamepause = false;
		Time.timeScale = 1;
	}
}
