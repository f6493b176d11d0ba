/*
 * Sets up the AdBuddiz and AppLovin ad SDKs when the component starts, then shows an ad from each
 * on request.
 */
using UnityEngine;

public class RevMobAds : MonoBehaviour
{
    private void Awake()
    {
    }

    private void Start()
    {
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
        AdBuddizBinding.CacheAds();
        AppLovin.InitializeSdk();
    }

    public void ShowBanner()
    {
       
    }

    public void AppLovinFullScreen()
    {
		
    }

    public void PleaseShowAd()
    {
        // Both networks are asked in turn, AppLovin first.
        AppLovin.ShowInterstitial();
        AdBuddizBinding.ShowAd();
    }

	public void HideBanner()
    {
    }
}
