// Stand-in ad clients (not the plugin's code): the ad networks are services and are not rebuilt.
// An ad loads at once for any ad unit that is set; showing or hiding one prints a line.
using System;
using UnityEngine;

namespace GoogleMobileAds.Common
{
	using GoogleMobileAds.Api;

	internal class InterstitialClient : IInterstitialClient
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		string adUnitId;
		bool loaded;

		public void CreateInterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = Clients.Load(adUnitId, this, OnAdLoaded, OnAdFailedToLoad);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// The stand-in's ad is closed as soon as it is shown.
		public void ShowInterstitial()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("Interstitial ad shown");
			OnAdOpening?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}

		public void DestroyInterstitial()
		{
			loaded = false;
		}
	}

	internal class NativeExpressAdClient : INativeExpressAdClient
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		string adUnitId, place;
		bool loaded, shown;

		public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			place = position.ToString();
		}

		public void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y)
		{
			this.adUnitId = adUnitId;
			place = x + "," + y;
		}

		public void LoadAd(AdRequest request)
		{
			loaded = Clients.Load(adUnitId, this, OnAdLoaded, OnAdFailedToLoad);
		}

		public void ShowNativeExpressAdView()
		{
			if (loaded && !shown)
				Debug.Log("Banner ad shown at " + place);
			shown = loaded;
		}

		public void HideNativeExpressAdView()
		{
			if (shown)
				Debug.Log("Banner ad hidden");
			shown = false;
		}

		public void DestroyNativeExpressAdView()
		{
			HideNativeExpressAdView();
			loaded = false;
		}
	}

	// A rewarded video: one is there once asked for, and watching it to the end reports the reward and closes it.
	internal class RewardedVideoClient
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdRewarded, OnAdClosed;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = Clients.Load(adUnitId, this, OnAdLoaded, OnAdFailedToLoad);
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("Rewarded video shown");
			OnAdRewarded?.Invoke(this, EventArgs.Empty);
			OnAdClosed?.Invoke(this, EventArgs.Empty);
		}
	}

	internal static class Clients
	{
		public static bool Load(string adUnitId, object sender, EventHandler<EventArgs> loaded, EventHandler<AdFailedToLoadEventArgs> failed)
		{
			if (string.IsNullOrEmpty(adUnitId))
			{
				failed?.Invoke(sender, new AdFailedToLoadEventArgs { Message = "No ad unit" });
				return false;
			}
			loaded?.Invoke(sender, EventArgs.Empty);
			return true;
		}
	}
}
