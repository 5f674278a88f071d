/*
 * Keeps iOS ad, analytics and store settings as mutable static fields. Feedback mail goes to a
 * native function linked into the iOS player. LoadAdNetworks has an empty body, so calling it
 * starts no SDK here. Callers read these fields directly, so a change made at runtime shows up in
 * later reads.
 */
using System.Runtime.InteropServices;

public class AdNetworkID_IOS
{
	/// <summary>
	/// "__Internal" binds sendMail to code statically linked into the iOS build, so the call only
	/// resolves there.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void sendMail(string subject);
	public AdNetworkID_IOS ()
	{
	}

	public static string ADMOB_ID = "YOUR_ADMOB_BANNER_ID";

	public static string ADMOB_TEST_ID = string.Empty;

	public static string ADMOB_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
    
	public static string FLURRY_ID = "YOUR_FLURRY_API_KEY";

	public static string HEYZAP_PUBLISHER_ID = "YOUR_HEYZAP_PUBLISHER_ID";

	public static string LEADBOLT_ALERT_ID = "YOUR_LEADBOLT_ALERT_ID";

	public static string LEADBOLT_AUDIO_ID = "YOUR_LEADBOLT_AUDIO_ID";

	public static string LEADBOLT_APPWALL_ID = string.Empty;

	public static string LEADBOLT_INTERSTITIAL_ID = "YOUR_LEADBOLT_INTERSTITIAL_ID";

	public static string PACKAGE_NAME="cpds_";

	public static string APP_FIREWORK_API_KEY="YOUR_APP_FIREWORK_API_KEY";

	public static string CHARTBOOST_ID="YOUR_CHARTBOOST_APP_ID";

	public static string CHARTBOOST_SIGNATURE="YOUR_CHARTBOOST_APP_SIGNATURE";

	public static string APP_STORE_URL="https://itunes.apple.com/us/app/example-driving-game/idYOUR_APP_ID?ls=1&mt=8";

	public static string MORE_APPS_URL="https://itunes.apple.com/us/artist/example-games/idYOUR_ARTIST_ID?mt=8";

	/// <summary>
	/// Same string as APP_STORE_URL, so changing one leaves the other as it was.
	/// </summary>
	public static string RATE_URL="https://itunes.apple.com/us/app/example-driving-game/idYOUR_APP_ID?ls=1&mt=8";

	public static int APP_ID=948561621;

	public static string APP_PACKAGE_IOS="cpds_";

	public static void LoadAdNetworks ()
	{
	}

	/// <summary>
	/// Passes subject straight to the native side with no check; a null string marshals as a null
	/// pointer.
	/// </summary>
	public static void  sendFeedbackEmail(string subject)
	{
		sendMail(subject);

	}
}
