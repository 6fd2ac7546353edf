using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Hides the lock overlay once level 3 is marked unlocked.
/// </summary>
public class level3UnlockGraphic : MonoBehaviour
{
    public int level3Unlocked;
    public Image unlockImage;

    void Awake()
    {
         level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read every frame so the overlay reacts to an unlock saved in this scene. 1 means
        // unlocked; any other value, including a missing key (0), keeps the lock shown.
        level3Unlocked = PlayerPrefs.GetInt("level3Unlocked");
        if(level3Unlocked == 1)
        {

            unlockImage.enabled = false;

        }
        else
        {

            unlockImage.enabled = true;

        }
    }
}
