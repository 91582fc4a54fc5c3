/*
 * Runs the level select screen from the saved "LevelLocked" count. Start makes sure that count is
 * at least 1 and hides every level button except the first. Each frame, Update then unlocks as
 * many entries as the count by hiding the lock object and showing the button at the same index,
 * and refreshes the coin label from "TotalCoin". Each button handler loads the scene "MainChar1"
 * and records the chosen level under the PlayerPrefs key "levename".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Levelpage : MonoBehaviour {

	/// <summary>
	/// Entry i of both arrays belongs to level i + 1, and the loop in Update reads touchButton at
	/// every index it reads in lockedLevl, so the two arrays must be filled in the same level order
	/// and touchButton needs at least as many entries.
	/// </summary>
	public GameObject[] lockedLevl;
	public GameObject[] touchButton;
	
	public GameObject Lock2 , Touch2;
	
	public GameObject Lock3 , Touch3;
	
	public GameObject Lock4 , Touch4;
	
	public GameObject Lock5 , Touch5;
	
	public GameObject Lock6 , Touch6;
	
	public GameObject Lock7 , Touch7;
	
	public GameObject Lock8 , Touch8;
	
	public GameObject Lock9 , Touch9;
	
	public GameObject Lock10 , Touch10;
	
	public GameObject Lock11 , Touch11;
	
	public GameObject Lock12 , Touch12;
	
	public GameObject Lock13 , Touch13;
	
	public GameObject Lock14 , Touch14;
	
	public GameObject Lock15 , Touch15;
	
	public GameObject Lock16 , Touch16;
	
	public GameObject Lock17 , Touch17;
	
	public GameObject Lock18 , Touch18;
	
	public GameObject Lock19 , Touch19;
	
	public GameObject Lock20 , Touch20;
	
	public GameObject Lock21 , Touch21;
	
	public GameObject Lock22 , Touch22;
	
	public GameObject Lock23 , Touch23;
	
	public GameObject Lock24 , Touch24;
	
	public GameObject Lock25 , Touch25;
	
	public GameObject Lock26 , Touch26;
	
	public GameObject Lock27 , Touch27;
	
	public GameObject Lock28 , Touch28;
	
	public GameObject Lock29 , Touch29;
	
	public GameObject Lock30 , Touch30;

	public UILabel TCoinss;

	// Use this for initialization
	void Start () 
	{
		// A missing key reads as 0; raising it to 1 opens level 1 on first launch, which the
		// unlock loop in Update relies on.
		if (PlayerPrefs.GetInt ("LevelLocked") == 0)
		{
			PlayerPrefs.SetInt ("LevelLocked",1); // Level1 cojfigration-------------------------
		}
		// Hiding all buttons and then reshowing only index 0 leaves level 1 playable even before
		// the first Update runs.
		foreach (GameObject AnObject in touchButton) {
			AnObject.SetActive(false);
		}
		touchButton [0].SetActive (true);
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		// "LevelLocked" counts the unlocked levels: a value of 3 unlocks indices 0 to 2. Winning
		// level 30 makes it 31, so the loop also stops at the end of the arrays.
		for (int i = 0; i < PlayerPrefs.GetInt ("LevelLocked") && i < lockedLevl.Length; i++) {
			lockedLevl[i].SetActive(false);
			touchButton[i].SetActive(true);	}


		// The label is re-read every frame, so a coin change saved elsewhere shows up without
		// reopening the page.
		TCoinss.text = PlayerPrefs.GetInt ("TotalCoin").ToString ();
	}
		
	/// <summary>
	/// LoadScene returns before the scene is actually replaced, so the "levename" write after it
	/// still runs and is already saved when the new scene starts.
	/// </summary>
	public void OnClick_Level1()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level1");
	} 
	/// <summary>
	/// Every handler follows the same pattern with its own level name; for example, OnClick_Level12
	/// stores "Level12". The names run from "Level1" to "Level30", and all of them open
	/// "MainChar1".
	/// </summary>
	public void OnClick_Level2()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level2");
	}	
	public void OnClick_Level3()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level3");
	}
	public void OnClick_Level4()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level4");
	}	
	public void OnClick_Level5()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level5");
	}
	public void OnClick_Level6()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level6");
	}
	public void OnClick_Level7()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level7");
	}
	public void OnClick_Level8()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level8");
	}	
	public void OnClick_Level9()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level9");
	}
	public void OnClick_Level10()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level10");
	}	
	public void OnClick_Level11()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level11");
	}
	public void OnClick_Level12()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level12");
	}
	public void OnClick_Level13()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level13");
	}
	public void OnClick_Level14()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level14");
	}	
	public void OnClick_Level15()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level15");
	}
	public void OnClick_Level16()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level16");
	}	
	public void OnClick_Level17()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level17");
	}
	public void OnClick_Level18()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level18");
	}
	public void OnClick_Level19()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level19");
	}
	public void OnClick_Level20()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level20");
	}	
	public void OnClick_Level21()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level21");
	}
	public void OnClick_Level22()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level22");
	}	
	public void OnClick_Level23()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level23");
	}
	public void OnClick_Level24()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level24");
	}	
	public void OnClick_Level25()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level25");
	}
	public void OnClick_Level26()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level26");
	}
	public void OnClick_Level27()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level27");
	}		
	public void OnClick_Level28()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level28");
	}	
	public void OnClick_Level29()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level29");
	}
	public void OnClick_Level30()
	{
		SceneManager.LoadScene ("MainChar1");
		PlayerPrefs.SetString ("levename","Level30");
	}
	
}
