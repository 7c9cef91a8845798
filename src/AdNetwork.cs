/*
 * Static entry points for ads and the store page. Each one forwards to the Android ad setup or to
 * the banner and interstitial singletons.
 */
using UnityEngine;

public class AdNetwork : MonoBehaviour 
{
	public static string EMAIL_SUBJECT = "Off-Road Bus Hill Climber 2015";
	public static string EMAIL_ID = "feedback@mail.example";

	
	public static void loadAdNetwork ()
	{
		AdNetworkID_Android.LoadAdNetworks ();
	
	}
	public static string rateUsLink() {
		string url= "https://play.google.com/store/apps/details?id=" + AdNetworkID_Android.PACKAGE_NAME + "&hl=en";
		return url;
		
	}
	
	public static void showAdMob ()
	{
		AdmobBanner.instance().show ();
	}
	
	public static void hideAdmob(){
		AdmobBanner.instance().hide ();
	}
	
	public static void showAdMobInterstitial ()
	{
		// This starts a fresh load request. The interstitial appears only after loading succeeds.
		AdmobInterstitial.instance().show();
	}
	
	
	
	
}
