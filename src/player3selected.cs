using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Outlines character 3 when it is the saved choice.
/// </summary>
public class player3selected : MonoBehaviour
{


    public int playerSet;
    SpriteRenderer spriteRenderer;

    public Image SelectBox;

    void Awake()
    {

    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Polled every frame so the box follows a selection made by any other script.
        playerSet  = PlayerPrefs.GetInt("PlayerSet");

        if(playerSet == 3)
        {

            SelectBox.enabled = true;

        }

        else
        {

            SelectBox.enabled = false;

        }




    }
}
