using UnityEngine;
using UnityEngine.SceneManagement;

public class mainMenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

        // Clears the banner flag each time the menu opens, so a banner can be requested again.
        PlayerPrefs.SetInt("bannerRequested" , 0);

    }

    // Update is called once per frame
    void Update()
    {
        
    }


   public void RestartThis()
   {

        // Build index 1, the screen after the main menu.
        SceneManager.LoadScene(1);
        
        Time.timeScale = 1;

   }

}
