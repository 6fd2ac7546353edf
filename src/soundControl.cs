/*
 * Keeps a sound on/off button in step with the saved SoundControl setting, where 1 means off and
 * 0, the default for an unset key, means on; Update rereads the setting every frame and
 * ChangeSound flips it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class soundControl : MonoBehaviour
{

    public int SoundControl;
    public Image SoundButton;
    public Sprite On;
    public Sprite Off;

    void Awake()
    {

        SoundControl = PlayerPrefs.GetInt("SoundControl");

    }

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        SoundControl = PlayerPrefs.GetInt("SoundControl");

        if(SoundControl == 1)
        {

            SoundButton.sprite = Off;

        }

        else if(SoundControl == 0)
        {

            SoundButton.sprite = On;

        }


   

    }


    /// <summary>
    /// Flips the value that Update last read; values other than 0 and 1 are left as they are.
    /// </summary>
    public void ChangeSound()
    {

        

        if(SoundControl == 1)
        {

            SoundControl = 0;
            PlayerPrefs.SetInt("SoundControl" , SoundControl);
            SoundButton.sprite = On;

        }

        else if(SoundControl == 0)
        {

            SoundControl = 1;
            PlayerPrefs.SetInt("SoundControl" , SoundControl);
            SoundButton.sprite = Off;

        }






    }






}
