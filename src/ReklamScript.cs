using GoogleMobileAds.Api;
using UnityEngine;

/// <summary>
/// Interstitial ads: one is loaded when the script starts, and each one shown is followed by the next.
/// </summary>
public class ReklamScript : MonoBehaviour
{
    public const string interstitialId = "INTERSTITIAL_ID_PLACEHOLDER";

    private static InterstitialAd interstitial;

    void Start()
    {
        InterstitialYukle();
    }

    private static void InterstitialYukle()
    {
        interstitial = new InterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest());
    }

    public static void InterstitialGoster()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
        }
        InterstitialYukle();
    }
}
