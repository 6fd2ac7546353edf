/*
 * On enable, starts the ad library with one of two banner and interstitial unit pairs and shows a
 * banner at the bottom center.
 */
using UnityEngine;

public class startScript : MonoBehaviour
{
    public string gameId;

    void OnEnable()
    {
        int randomInt;
        // Integer Random.Range excludes the max, giving 0, 1 or 2, so the first pair is chosen two
        // times in three.
        randomInt = Random.Range(0,3);
        Debug.Log(randomInt);


        if(randomInt == 0 || randomInt == 1)
        {

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID_1" , "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_1");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0);

        }
        else
        {

        admob.Admob.Instance().initAdmob("YOUR_ADMOB_BANNER_UNIT_ID_2" , "YOUR_ADMOB_INTERSTITIAL_UNIT_ID_2");
        admob.Admob.Instance().showBannerRelative(admob.AdSize.Banner, admob.AdPosition.BOTTOM_CENTER, 0);



        }

    }

    // Update is called once per frame
    void Update()
    {

    }
    
}
