using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Requests an AdMob interstitial and keeps it until it is shown.
/// </summary>
public class Ads_Manager : MonoBehaviour {

	// AdMob's published test unit for interstitials.
	const string InterstitialUnitId = "ca-app-pub-3940256099942544/1033173712";

	static InterstitialAd interstitial;

	public static void ADMOB_INT_REQUEST()
	{
		interstitial = new InterstitialAd(InterstitialUnitId);
		interstitial.LoadAd(new AdRequest.Builder().Build());
	}

	public static void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
