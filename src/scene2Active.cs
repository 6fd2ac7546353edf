using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Enables the level 2 button once level 1 has been fully cleared.
/// </summary>
public class scene2Active : MonoBehaviour
{

    public int HighScore;
    public GameObject Scene2Button;
    public Button button2;

    void Awake()
    {

        HighScore = PlayerPrefs.GetInt("HighScore");

    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Over 99 means 100% reached; the button is never disabled here.
        if(HighScore > 99)
        {

            button2.interactable = true;

        }
    }
}
