/*
 * Holds the iOS ad, store and feedback settings as static fields. It also passes feedback mail on
 * to native code.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class AdNetworkID_IOS
{
	public static string ADMOB_ID = "YOUR_IOS_ADMOB_BANNER_ID";
	public static string ADMOB_TEST_ID = string.Empty;
	
	public static string ADMOB_INTERSTITIAL = "YOUR_IOS_ADMOB_INTERSTITIAL_ID";
	public static string FLURRY_ID = "YOUR_FLURRY_ID";
	public static string HEYZAP_PUBLISHER_ID = "YOUR_IOS_HEYZAP_PUBLISHER_ID";
	
	
	public static string LEADBOLT_ALERT_ID = "YOUR_LEADBOLT_ALERT_ID"; // ios
	public static string LEADBOLT_AUDIO_ID = "YOUR_LEADBOLT_AUDIO_ID"; // ios
	public static string LEADBOLT_APPWALL_ID = string.Empty;
	
	public static string LEADBOLT_INTERSTITIAL_ID = "YOUR_LEADBOLT_INTERSTITIAL_ID";
	
	/// <summary>
	/// __Internal binds to a function linked into the iOS player. Calls fail in the editor and on
	/// other platforms, or wherever the native code lacks that function.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void sendMail (string subject);
	
	public static string PACKAGE_NAME = "cpds_";
	public static string APP_FIREWORK_API_KEY = "YOUR_APP_FIREWORK_API_KEY";// ios
	public static string CHARTBOOST_ID 		   = "YOUR_CHARTBOOST_ID";
	public static string CHARTBOOST_SIGNATURE  = "YOUR_CHARTBOOST_SIGNATURE";
	public static string APP_STORE_URL         = "https://apps.example/app/police-car-driver-3d";
	public static string MORE_APPS_URL		   = "https://apps.example/developer/more-apps";
	public static string RATE_URL			   = "https://apps.example/app/police-car-driver-3d";
	public static int 	 APP_ID				   = 0;
	public static string APP_PACKAGE_IOS       = "cpds_";
	
	public static void  LoadAdNetworks ()
	{
		

		
	}
	
	/// <summary>
	/// Passes the subject straight to the native sendMail function. Everything else about the mail
	/// comes from the native side, since only the subject crosses over.
	/// </summary>
	public static void sendFeedbackEmail (string subject)
	{
		
		sendMail(subject);
	}
}
