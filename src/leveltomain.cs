using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class leveltomain : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
          
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Onclick_home()
    { 
        // Restores normal speed, as Onclick_nextlevel does, or a lost or paused level's stopped
        // time would freeze the next level's intro.
        Time.timeScale=1;
        SceneManager.LoadScene("MainPage");
    
    }
    public void Onclick_nextlevel()
    {  
        // Restores normal speed, in case the level was paused, before the level page opens.
        Time.timeScale=1;
        
       

       SceneManager.LoadScene("LevelPage");
       



    }
}
