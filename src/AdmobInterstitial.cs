using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobInterstitial : MonoBehaviour {

	public static AdmobInterstitial _instance = null;
	private InterstitialAd interstitial;

	public static AdmobInterstitial instance() {
		if(_instance == null)
		{
			// AddComponent runs Awake immediately, so _instance and the interstitial are already
			// set before this assignment.
			_instance = new GameObject().AddComponent<AdmobInterstitial>();

		}
		return _instance;
	}

	void Awake()
	{
		if (_instance == null) {
			_instance = this;
			_instance.instantiateInterstitital ();
			DontDestroyOnLoad(this);
		}
		else if(this != _instance){
			Destroy(this.gameObject);
		}

	}
	// Use this for initialization
	void Start () {
			


	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The ad unit ID comes from AdNetworkID_Android on every platform.
	/// </summary>
	void instantiateInterstitital(){

		print ("[AdmobInterstitial]-> instantiateInterstitital ()");
		interstitial = new InterstitialAd (AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID);

	}

	public void requestInterstitial(){
		print("[AdmobInterstitial]-> requestInterstitial ()");
		AdRequest request = new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("YOUR_TEST_DEVICE_ID")
				.AddKeyword("unity")
				.Build();
		interstitial.LoadAd (request);
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded -= HandleAdLoaded;
		interstitial.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad -= HandleAdFailedToLoad;
		interstitial.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened -= HandleAdOpened;
		interstitial.AdOpened += HandleAdOpened;
		// Called when the ad is closed.
		interstitial.AdClosing -= HandleAdClosing;
		interstitial.AdClosing += HandleAdClosing;
		// Called when the user is about to return to the application after tapping on an ad.
		interstitial.AdClosed -= HandleAdClosed;
		interstitial.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication -= HandleAdLeftApplication;
		interstitial.AdLeftApplication += HandleAdLeftApplication;
	}
	public void HandleAdLoaded(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLoaded event received.");
		// Displays as soon as loading completes, so show() means load now and display when ready.
		interstitial.Show();
	}
	
	public void HandleAdFailedToLoad(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdFailedToLoad event received.");
	}
	
	public void HandleAdOpened(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdOpened event received.");
	}
	
	public void HandleAdClosing(object sender, System.EventArgs args)
	{
		print("HandleAdClosing event received.");
	}
	
	public void HandleAdClosed(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdClosed event received.");
	}
	
	public void HandleAdLeftApplication(object sender, System.EventArgs args)
	{
		print("[AdmobInterstitial]->HandleAdLeftApplication event received.");
	}

	/// <summary>
	/// Each call starts a fresh load; nothing checks whether an ad is already loaded.
	/// </summary>
	public void show(){
		requestInterstitial ();
	}


}
