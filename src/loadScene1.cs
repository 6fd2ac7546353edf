/*
 * Button handlers that load a scene by build index and reset the time scale: 2 to 5 for the scenes
 * logged as levels 1 to 4, and 0 for the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadScene1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        
    }


   public void RestartThis()
   {

        SceneManager.LoadScene(2);
        Debug.Log("trying to load level 1");
        // Time.timeScale is global and carries over when a scene loads, so setting it back to 1
        // lets the loaded scene run at normal speed.
        Time.timeScale = 1;

   }

   public void RestartLevel()
   {

        SceneManager.LoadScene(3);
        Debug.Log("trying to load level 2");
        Time.timeScale = 1;

   }

   public void startLevel3()
   {

        SceneManager.LoadScene(4);
        Debug.Log("trying to load level 3");
        Time.timeScale = 1;

   }

   public void startLevel4()
   {

        SceneManager.LoadScene(5);
        Debug.Log("trying to load level 4");
        Time.timeScale = 1;

   }

      public void mainMenu()
   {

        SceneManager.LoadScene(0);
        Debug.Log("trying to load level 0");
        Time.timeScale = 1;

   }

}
