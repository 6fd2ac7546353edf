using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Shows the saved level 3 best as a percentage label.
/// </summary>
public class level3MenuScore : MonoBehaviour
{
    Text text;
    public int L3HighScore;

    void Awake()
    {
        text = GetComponent<Text>();
        L3HighScore = PlayerPrefs.GetInt("L3HighScore");
    }
    // Start is called before the first frame update
    void Start()
    {
        // Reads the same key again after Awake, picking up any write made by another Awake in
        // between.
        L3HighScore = PlayerPrefs.GetInt("L3HighScore");
    }

    // Update is called once per frame
    void Update()
    {
        text.text = "HighScore " + L3HighScore + "%";
    }
}
