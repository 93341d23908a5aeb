// Stand-in for AdMobFinal, the game's ad wrapper (ads are not rebuilt): it shows nothing, logs and
// counts the requests.
using UnityEngine;

public class AdMobFinal
{
    public static AdMobFinal admob_AdsInstance = new AdMobFinal();

    public int interstitialRequests;

    public void showInterstitialAd()
    {
        interstitialRequests++;
        Debug.Log("AdMobFinal: interstitial requested (no ad shown)");
    }
}
