/*
 * Xunit tests run the ad scripts on the engine classes and check the console output they log. Each
 * test captures that output in a StringWriter and asserts on how often, or in what order, given
 * texts appear. The constructor puts the scripts' static state back, redirects the console, and
 * Dispose restores it. A load result arrives only when Engine.RunFrame runs, so tests run frames
 * between a request and their checks.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The scripts keep static state: all tests stand in this one class, so they run one at a time,
// and each starts from that state put back.
public class AdScriptsTests : IDisposable
{
	/// <summary>
	/// Static initializers run once before any test empties these ids, so the constructor can
	/// always restore the real values.
	/// </summary>
	static readonly string bannerId = AdNetworkID_Android.AD_MOB_ID, interstitialId = AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID;
	readonly TextWriter console = Console.Out;
	readonly StringWriter log = new StringWriter();

	public AdScriptsTests()
	{
		Engine.Reset();
		Engine.platform = RuntimePlatform.Android;
		AdmobBanner._instance = null;
		AdmobInterstitial._instance = null;
		AdNetworkID_Android.AD_MOB_ID = bannerId;
		AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID = interstitialId;
		// This private static flag is reset through reflection; if the field is renamed, GetField
		// returns null and SetValue throws.
		typeof(AdNetworkID_Android).GetField("loaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		// It starts true so tests can see the scripts clear it.
		GameConstants.videoAdShown = true;
		// This is done last, because Debug.Log writes to Console and everything after it should be
		// captured.
		Console.SetOut(log);
	}

	public void Dispose() => Console.SetOut(console);

	/// <summary>
	/// Split gives one more piece than there are matches, e.g. "x] Show y] Show" split on "] Show"
	/// gives 3 pieces, which counts 2.
	/// </summary>
	int Count(string text) => log.ToString().Split(text).Length - 1;

	void AssertInOrder(params string[] texts)
	{
		var at = 0;
		foreach (var text in texts)
		{
			// Each search starts at the previous match's index, not after it, so texts are ordered
			// by where they start.
			at = log.ToString().IndexOf(text, at, StringComparison.Ordinal);
			Assert.True(at >= 0, $"'{text}' missing or out of order in:\n{log}");
		}
	}

	[Fact]
	public void LoadAdNetworkStartsTheAdsOnceAndOnlyOnAndroid()
	{
		Engine.platform = RuntimePlatform.IPhonePlayer;
		AdNetwork.loadAdNetwork();
		// On iPhone nothing at all may be logged.
		Assert.Equal("", log.ToString());
		Assert.True(GameConstants.videoAdShown);

		Engine.platform = RuntimePlatform.Android;
		AdNetwork.loadAdNetwork();
		AdNetwork.loadAdNetwork();
		Assert.Equal(1, Count($"Initialize: game id {AdNetworkID_Android.UnityAD_App_id}, test mode False"));
		Assert.Equal(1, Count($"[BannerView {bannerId}, SmartBanner, Bottom] LoadAd: test devices [SIMULATOR, D44D8DE76B0F185C06D40FA2F8FEC5D8], keywords [unity]"));
		Assert.Equal(1, Count("[AdmobInterstitial]-> instantiateInterstitital ()"));
		Assert.False(GameConstants.videoAdShown);
	}

	[Fact]
	public void TheBannerLoadsShowsAndHides()
	{
		AdNetwork.showAdMob();
		Engine.RunFrame();
		AdNetwork.hideAdmob();
		AssertInOrder("] Show", "HandleAdLoaded event received.", "] Hide");
		Assert.Equal(1, Count("InstentiateBanner"));
	}

	[Fact]
	public void AFailedBannerLoadRetriesWithAPlainRequestOnceAFrame()
	{
		AdNetworkID_Android.AD_MOB_ID = "";
		AdNetwork.showAdMob();
		Engine.RunFrame();
		Engine.RunFrame();
		Assert.Equal(2, Count("HandleAdFailedToLoad event received."));
		// Each failed load is followed by a request with no test devices and no keywords, so two
		// frames show two of each.
		Assert.Equal(2, Count("LoadAd: test devices [], keywords []"));
	}

	[Fact]
	public void TheInterstitialLoadsThenShowsOnTheNextFrame()
	{
		AdNetwork.showAdMobInterstitial();
		// Ad.LoadAd only queues its result, so nothing has loaded before the frame.
		Assert.Equal(0, Count("HandleAdLoaded"));
		Engine.RunFrame();
		AssertInOrder("requestInterstitial ()", "->HandleAdLoaded event received.", "] Show", "->HandleAdOpened event received.");
	}

	[Fact]
	public void AFailedInterstitialLoadIsNotRequestedAgain()
	{
		AdNetworkID_Android.AD_MOB_INTERSTITIAL_ID = "";
		AdNetwork.showAdMobInterstitial();
		Engine.RunFrame();
		Engine.RunFrame();
		Assert.Equal(1, Count("->HandleAdFailedToLoad event received."));
		Assert.Equal(1, Count("requestInterstitial ()"));
		Assert.Equal(0, Count("HandleAdOpened"));
	}

	[Fact]
	public void TheFirstCopiesSurviveASceneLoadAndLaterCopiesDestroyThemselves()
	{
		var first = new GameObject();
		var banner = first.AddComponent<AdmobBanner>();
		var interstitial = first.AddComponent<AdmobInterstitial>();
		var other = new GameObject();
		SceneManager.LoadScene("Second");
		var secondBanner = new GameObject();
		secondBanner.AddComponent<AdmobBanner>();
		var secondInterstitial = new GameObject();
		secondInterstitial.AddComponent<AdmobInterstitial>();

		// LoadScene destroyed other, and the later copies count as null through the overloaded ==.
		Assert.True(other == null && secondBanner == null && secondInterstitial == null);
		Assert.True(first != null);
		Assert.Same(banner, AdmobBanner.instance());
		Assert.Same(interstitial, AdmobInterstitial.instance());
		Assert.Equal(1, Count("InstentiateBanner"));
	}

	[Fact]
	public void GPAdsHidesTheBannerAtAwakeAndAtStart()
	{
		new GameObject().AddComponent<GPAds>();
		// AddComponent calls Awake at once, so the first Hide is logged before any frame. Start
		// runs only on the first frame, which makes two Hides in all.
		Assert.Equal(1, Count("] Hide"));
		Assert.False(GameConstants.videoAdShown);
		Engine.RunFrame();
		Engine.RunFrame();
		Assert.Equal(2, Count("] Hide"));
	}

	[Fact]
	public void RateUsLinkIsThePlayStorePageOfThePackage()
	{
		Assert.Equal("https://play.google.com/store/apps/details?id=com.example.policebus&hl=en", AdNetwork.rateUsLink());
	}

	[Fact]
	public void SendFeedbackEmailReachesTheNativeSide()
	{
		// This has no assertion; it passes when the call throws nothing.
		AdNetworkID_IOS.sendFeedbackEmail("Feedback");
	}
}
