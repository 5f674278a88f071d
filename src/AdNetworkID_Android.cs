/*
 * Keeps the Android ad, store and email settings as mutable static strings. LoadAdNetworks starts
 * Unity Ads, StartApp and Chartboost once, and only on an Android device; later calls do nothing.
 * Any field the SDK calls read must be set before the first call.
 */
using UnityEngine;
using StartApp;
using ChartboostSDK;

public class AdNetworkID_Android
{  
	public AdNetworkID_Android()
	{
	}
	public static string AD_MOB_ID = "YOUR_ADMOB_BANNER_ID";

	public static string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";

	public static string HEYZAP_PUBLISHER_ID = string.Empty;

	public static string UnityAD_App_id="YOUR_UNITY_ADS_GAME_ID";

	public static string EMAIL_SUBJECT=string.Empty;

	public static string EMAIL_VERSION="1.0";

	public static string EMAIL_ID=string.Empty;

	public static string PACKAGE_NAME="com.example.offroad.hill.drive";

	public static string leadboltApiKey=string.Empty;

	public static string MORE_APPS_URL="market://search?q=pub:Example+Publisher";

	/// <summary>
	/// Set before any SDK call, so a second call skips setup.
	/// </summary>
	private static bool loaded;

	public static void LoadAdNetworks ()
	{

		// On other platforms, such as the editor, nothing runs and loaded stays false.
		if(!loaded && Application.platform==RuntimePlatform.Android)
		{
			loaded=true;
			Debug.Log("LoadAdNetworks called");

			UnityEngine.Advertisements.Advertisement.Initialize(AdNetworkID_Android.UnityAD_App_id);

			StartAppWrapper.init();
     
			// StartApp needs init before loadAd can fetch an ad.
			StartAppWrapper.loadAd();

			// Prefetches a Chartboost interstitial for the default location.
			Chartboost.cacheInterstitial(CBLocation.Default);

		}
	}
}
