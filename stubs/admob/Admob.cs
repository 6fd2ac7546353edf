// Plain stand-in of the AdMob ad plugin: no ad is fetched or shown, each call prints one line of what
// would show, with the unit id that initAdmob gave.
using System;

namespace admob
{
    public enum AdSize { Banner }

    public enum AdPosition { BOTTOM_CENTER }

    public class Admob
    {
        static readonly Admob instance = new Admob();
        string bannerId, interstitialId;

        public static Admob Instance() { return instance; }

        public void initAdmob(string bannerId, string interstitialId)
        {
            this.bannerId = bannerId;
            this.interstitialId = interstitialId;
        }

        public void showBannerRelative(AdSize size, AdPosition position, int marginY)
        {
            Console.WriteLine("AdMob: " + size + " banner " + bannerId + " at " + position + ", margin " + marginY);
        }

        public void showInterstitial()
        {
            Console.WriteLine("AdMob: interstitial " + interstitialId);
        }
    }
}
