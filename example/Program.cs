// The engine's part of a game that runs the ad scripts, on the stand-ins of stubs/.
using UnityEngine;
using UnityEngine.SceneManagement;

// Application.platform reads this field, and the tests expect loadAdNetwork to start the ads only
// on Android.
Engine.platform = RuntimePlatform.Android;

Debug.Log("-- first scene: one GameObject with the banner and the interstitial");
var ads = new GameObject();
ads.AddComponent<AdmobBanner>();
ads.AddComponent<AdmobInterstitial>();
GameConstants.videoAdShown = true;
// It is called twice so the log shows whether the second call starts anything; the tests expect
// only one start.
AdNetwork.loadAdNetwork();
AdNetwork.loadAdNetwork();
Debug.Log("videoAdShown after loadAdNetwork: " + GameConstants.videoAdShown);
// The frame runs Start on components not yet started, then delivers the load results queued before
// it.
Engine.RunFrame();
AdNetwork.showAdMob();
AdNetwork.hideAdmob();
AdNetwork.showAdMobInterstitial();
Engine.RunFrame();

Debug.Log("-- second scene: GPAds and a second banner");
GameConstants.videoAdShown = true;
// Every GameObject that DontDestroyOnLoad did not mark is destroyed here, before the new scene's
// objects are made.
SceneManager.LoadScene("Second");
new GameObject().AddComponent<GPAds>();
var secondBanner = new GameObject();
secondBanner.AddComponent<AdmobBanner>();
Debug.Log("videoAdShown after GPAds' Awake: " + GameConstants.videoAdShown);
Engine.RunFrame();
// The overloaded == counts a destroyed object as null, so each check reads as alive or destroyed.
Debug.Log($"first copy kept: {ads != null}; second copy destroyed: {secondBanner == null}");

Debug.Log("-- ad unit ids left empty: once the ads are destroyed, new ones fail to load; the banner requests again each frame");
AdNetworkID_Android.AD_MOB_ID = AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID = "";
// Destroy marks the GameObject and its components and drops it from the engine's list, so later
// frames never start them.
Object.Destroy(ads);
AdNetwork.showAdMob();
AdNetwork.showAdMobInterstitial();
Engine.RunFrame();
// This second frame delivers results queued by the first, so a retry shows up as a second failure.
Engine.RunFrame();

Debug.Log("-- rating link: " + AdNetwork.rateUsLink());
AdNetworkID_IOS.sendFeedbackEmail(AdNetworkID_Android.EMAIL_SUBJECT + " " + AdNetworkID_Android.EMAIL_VERSION);
