// Stand-in for Google's ads plugin (GoogleMobileAds.Api): no ads are fetched. A load's result arrives on the
// next engine frame: it fails when the ad unit id is empty and succeeds otherwise. Loads, shows and hides are logged.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";
		readonly List<string> testDevices = new List<string>(), keywords = new List<string>();

		public override string ToString() => $"test devices [{string.Join(", ", testDevices)}], keywords [{string.Join(", ", keywords)}]";

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId) { request.testDevices.Add(deviceId); return this; }
			public Builder AddKeyword(string keyword) { request.keywords.Add(keyword); return this; }
			public AdRequest Build() => request;
		}
	}

	public enum AdSize { SmartBanner }

	public enum AdPosition { Bottom }

	/// <summary>What the banner and the interstitial share here; the plugin has no such class.</summary>
	public abstract class Ad
	{
		readonly string adUnitId, name;
		protected bool loaded;

#pragma warning disable CS0067 // the scripts subscribe to all six; a click or a close never happens here
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
#pragma warning restore CS0067

		protected Ad(string adUnitId, string name)
		{
			this.adUnitId = adUnitId;
			this.name = name;
		}

		public void LoadAd(AdRequest request)
		{
			Log("LoadAd: " + request);
			Engine.Post(() =>
			{
				loaded = !string.IsNullOrEmpty(adUnitId);
				if (loaded)
					AdLoaded?.Invoke(this, EventArgs.Empty);
				else
					AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "the ad unit id is empty" });
			});
		}

		protected void Log(string what) => Debug.Log($"[{name}] {what}");

		protected void Open() => AdOpened?.Invoke(this, EventArgs.Empty);
	}

	public class BannerView : Ad
	{
		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
			: base(adUnitId, $"BannerView {adUnitId}, {adSize}, {position}") { }

		public void Show() => Log("Show");

		public void Hide() => Log("Hide");
	}

	public class InterstitialAd : Ad
	{
		public InterstitialAd(string adUnitId) : base(adUnitId, "InterstitialAd " + adUnitId) { }

		public void Show()
		{
			Log(loaded ? "Show" : "Show: not loaded, nothing shown");
			if (loaded)
				Open();
		}
	}
}
