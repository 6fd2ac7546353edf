using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the saved level 2 best as a percentage label.
/// </summary>
public class level2MenuScore : MonoBehaviour
{
    Text text;
    public int L2HighScore;

    void Awake()
    {
        text = GetComponent<Text>();
        // Read once at wake, so a score saved later in this scene is not shown until reload.
        // Missing key reads as 0.
        L2HighScore = PlayerPrefs.GetInt("L2HighScore");
    }
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        text.text = "HighScore " + L2HighScore + "%";
    }
}
