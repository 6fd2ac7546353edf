using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Restart handler for level 2 (build index 3).
/// </summary>
public class loadScene2 : MonoBehaviour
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

        SceneManager.LoadScene(3);
        Debug.Log("trying to load level 2");
        // Unfreezes time, which persists across scene loads.
        Time.timeScale = 1;

   }

}
