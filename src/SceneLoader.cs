/*
 * These button-style handlers switch scenes by build index, quit the application, or resume a
 * scene named in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
   public void loadmainmenu(){
       SceneManager.LoadScene(0);
   }
   public void loadplay(){
       SceneManager.LoadScene(2);
   }
    public void quitting(){
        Application.Quit();
    }
    public void loadinstruct(){
        SceneManager.LoadScene(1);
    }
    
     public void cont(){
        

        // Uses "Main play" when no "previous" key is saved.
        SceneManager.LoadScene (PlayerPrefs.GetString("previous","Main play"));
       
        
    }
    
}
