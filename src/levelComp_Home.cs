using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Level-complete buttons. Home and retry both reset speed and rotation and raise LevelLocked by
/// one when the level just finished is the furthest reached.
/// </summary>
public class levelComp_Home : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public  void Onclick_levelcompHome()
    {
        // LoadScene switches scenes at the end of the frame, so the lines below still run and
        // still read the current scene's build index.
        SceneManager.LoadScene("MainPage");

        game_controller.SceneRotation = false;
        Time.timeScale = 1;

       // Level scenes begin at build index 3, so index 5 means level 2.
       if (SceneManager.GetActiveScene().buildIndex - 3 >= PlayerPrefs.GetInt("LevelLocked"))
        {
            PlayerPrefs.SetInt("LevelLocked", PlayerPrefs.GetInt("LevelLocked") + 1);
        }
    
    }
    public void Onclick_retry()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
       
        // Cleared here because a scene reload keeps static values.
        coatman_mainbody.ForRedFullEffect = 0;
        Time.timeScale = 1;
        game_controller.SceneRotation = false;

        /// For increment in level with locked an unlocked

        if (SceneManager.GetActiveScene().buildIndex -3 >= PlayerPrefs.GetInt("LevelLocked"))
        {
           
            PlayerPrefs.SetInt("LevelLocked", PlayerPrefs.GetInt("LevelLocked") + 1);

        }
    }
}
