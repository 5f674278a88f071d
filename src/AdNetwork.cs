using UnityEngine;

public class AdNetwork
{
	// Nothing else starts the ad networks, so each call starts them first; LoadAdNetworks does
	// so once, and only on Android.
	public static void hideAdmob ()
	{
		AdNetworkID_Android.LoadAdNetworks();
		AdMob.HideBanner(Application.platform == RuntimePlatform.IPhonePlayer ? AdNetworkID_IOS.ADMOB_ID : AdNetworkID_Android.AD_MOB_ID);
	}

	public static void showAdMobInterstitial ()
	{
		AdNetworkID_Android.LoadAdNetworks();
		AdMob.ShowInterstitial(Application.platform == RuntimePlatform.IPhonePlayer ? AdNetworkID_IOS.ADMOB_INTERSTITIAL : AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);
	}
}
