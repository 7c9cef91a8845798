using UnityEngine;
using System;
using GoogleMobileAds.Api;


public class AdmobBanner : MonoBehaviour
{
	private BannerView bannerView;

	public static AdmobBanner _instance = null;
	
	public static AdmobBanner instance()
	{
		if(_instance==null){
			_instance = new GameObject ().AddComponent<AdmobBanner> ();
		}
			
		return _instance;
	}

	void Awake() {
		if(_instance==null){
			_instance = this;
			_instance.InstentiateBanner();
			DontDestroyOnLoad (this);
		}
		
		// Only the first copy survives scene loads; any later copy destroys its whole GameObject,
		// so the scenes share one banner.
		if (this != _instance)
			Destroy (this.gameObject);
	}
	void Start ()
	{
	
	}
	void Update ()
	{
	}

	void InstentiateBanner()
	{
		print ("[AdmobBanner]-> InstentiateBanner ()");
		// SmartBanner spans the full screen width, and the banner is pinned to the bottom.
		this.bannerView = new BannerView(AdNetworkID_Android.AD_MOB_ID, AdSize.SmartBanner, AdPosition.Bottom);
		
		// The listed test devices get test ads instead of live ones.
		AdRequest request = new AdRequest.Builder().AddTestDevice(AdRequest.TestDeviceSimulator).AddTestDevice("D44D8DE76B0F185C06D40FA2F8FEC5D8").AddKeyword("unity").Build();
		// Load the banner with the request.
		this.bannerView.LoadAd(request);
		// Raised when an ad request has successfully loaded.
		this.bannerView.AdLoaded += HandleAdLoaded;
		// Raised when an ad request failed to load.
		this.bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Raised when an ad is clicked.
		this.bannerView.AdOpened += HandleAdOpened;
		// Raised before the ad is about to close.
		this.bannerView.AdClosing += HandleAdClosing;
		// Raised when the ad is completely closed.
		this.bannerView.AdClosed += HandleAdClosed;
		// Raised when the ad click caused the user to leave the application.
		this.bannerView.AdLeftApplication += HandleAdLeftApplication;
	}
	#region Banner callback handlers
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received.");
	}
	
	/// <summary>
	/// Every failure starts a new load at once with a plain request that lacks the test devices and
	/// keyword, so the banner keeps retrying for as long as loading fails.
	/// </summary>
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print ("HandleAdFailedToLoad event received.");
		AdRequest request = new AdRequest.Builder().Build();
		// Load the banner with the request.
		
		this.bannerView.LoadAd(request);
	}
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received.");
	}
	
	public void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received.");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received.");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received.");
	}
	
	#endregion
	
	/// <summary>
	/// bannerView is only set by InstentiateBanner, so show and hide work only after Awake or
	/// instance() has run.
	/// </summary>
	public void show()
	{
		print ("[AdmobBanner]-> show ()");
		this.bannerView.Show ();
	}
	
	public void hide()
	{
		print ("[AdmobBanner]-> hide ()");
		this.bannerView.Hide ();
	}
}
