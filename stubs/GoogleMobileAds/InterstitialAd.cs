// Stand-in for Google Mobile Ads (an ad service that can't be had here): loading an interstitial
// fills it at once, and showing it writes "interstitial shown" to standard output and empties it.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
    }

    public class InterstitialAd
    {
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            Console.WriteLine("interstitial shown");
            loaded = false;
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }
}
