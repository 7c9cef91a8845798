/*
 * Holds the Android ad, store and feedback settings and runs the ad setup once. LoadAdNetworks
 * starts Unity Ads and creates the banner and interstitial singletons ahead of first use.
 */
using UnityEngine;
using UnityEngine.Advertisements;


public class AdNetworkID_Android
{

	public static string AD_MOB_ID = "YOUR_ADMOB_BANNER_ID";
	public static string AD_MOB_INTERSTITIAL_ID = "YOUR_ADMOB_INTERSTITIAL_ID";
	
	
	public static string HEYZAP_PUBLISHER_ID 		= "YOUR_HEYZAP_PUBLISHER_ID"; //android
	public static string UnityAD_App_id = "YOUR_UNITY_ADS_APP_ID";
	public static string EMAIL_SUBJECT  = "Police Staff Bus Transport 3D";
	public static string EMAIL_VERSION = "1.0.1";
	public static string EMAIL_ID       = "feedback@mail.example";
	public static string PACKAGE_NAME   = "com.example.policebus";
	
	public static string leadboltApiKey		= "YOUR_LEADBOLT_API_KEY";
	

	/// <summary>
	/// Set on the first Android call, so later calls skip the setup.
	/// </summary>
	private static bool loaded = false;
	
	public static void LoadAdNetworks ()
	{
		if(!loaded && Application.platform == RuntimePlatform.Android){
			loaded = true;
			Debug.Log("LoadAdNetworks called");
			//Unity Ads
			Advertisement.Initialize(UnityAD_App_id, false);
			AdmobBanner.instance();
			AdmobInterstitial.instance();
			// Clears the shared video-ad flag at startup.
			GameConstants.videoAdShown = false;
		}
	}


}
