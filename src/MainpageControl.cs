/*
 * Handles the main menu buttons. While the exit panel is open, OtherMainPage_Exit blocks Play and
 * Shop; choosing No or Rate it closes the panel and lifts the block.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainpageControl : MonoBehaviour {

	
	public TweenPosition ExitPage;
	
	public bool OtherMainPage_Exit;	
	void Start () {
		OtherMainPage_Exit = false;
	}
	
	void  Update (){
	}
	public void Onclick_home ()
	{
		SceneManager.LoadScene("MainPage");
	}
	public void OnClick_Play()
	{
		if(!OtherMainPage_Exit)
		{
			SceneManager.LoadScene("LevelPage");
			// Play also zeroes the static coatman_mainbody.ForRedFullEffect on the way to the
			// level page.
			coatman_mainbody.ForRedFullEffect = 0;
		}
	}
	
	public void Onclick_shop ()
	{
		if(!OtherMainPage_Exit)
		{
			SceneManager.LoadScene("Shop");
		}
	}
	
	public void Onclick_Exit ()
	{
		ExitPage.PlayForward();
		OtherMainPage_Exit =true;
		
	}
	public void Onclick_Exit_Yes ()
	{
		Application.Quit();
		
	}
	public void Onclick_Exit_No ()
	{
		ExitPage.PlayReverse();
		OtherMainPage_Exit =false;
	}
	
	
	public void Onclick_Rateit (){
		ExitPage.PlayReverse();
		OtherMainPage_Exit =false;
		// The store page address is built from this app's own bundle identifier.
		Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.bundleIdentifier);
	}
	public void Onclick_PPolicy (){
		Application.OpenURL("https://privacy.example/policy");
	}
	public void Onclick_MoreApp (){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample%20Studio&hl=en");
	}
	
	
}
