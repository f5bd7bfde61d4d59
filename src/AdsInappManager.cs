using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

/// <summary>
/// Interstitials and the bottom banner through the ad plugin's clients, the rewarded video whose
/// reward goes to the object that asked for it, and the rate-us, more-games and privacy links.
/// </summary>
public class AdsInappManager : MonoBehaviour
{
	public string interstitialAdUnitId, bannerAdUnitId, rewardedVideoAdUnitId;
	public string rateUsUrl, moreAppsUrl, privacyPolicyUrl;

	IInterstitialClient interstitial;
	INativeExpressAdClient banner;
	RewardedVideoClient rewardedVideo;
	string rewardedObjectName;
	static AdsInappManager instance = null;

	// A single copy lives from the main menu on, so a scene hides the banner that the screens before it showed.
	void Awake()
	{
		if (instance)
		{
			DestroyImmediate(gameObject);
		} else
		{
			DontDestroyOnLoad(gameObject);
			instance = this;
		}
	}

	void Start()
	{
		interstitial = new InterstitialClient();
		interstitial.CreateInterstitialAd(interstitialAdUnitId);
		// A shown interstitial is used up, so the next one is asked for when it closes.
		interstitial.OnAdClosed += (sender, args) => interstitial.LoadAd(new AdRequest());
		interstitial.LoadAd(new AdRequest());

		banner = new NativeExpressAdClient();
		banner.CreateNativeExpressAdView(bannerAdUnitId, new AdSize(320, 50), AdPosition.Bottom);
		banner.LoadAd(new AdRequest());

		// Like the interstitial, a watched video is used up and the next one is asked for when it closes.
		rewardedVideo = new RewardedVideoClient();
		rewardedVideo.OnAdRewarded += (sender, args) => GameObject.Find(rewardedObjectName).SendMessage("userCompletedChartboostVideo");
		rewardedVideo.OnAdClosed += (sender, args) => rewardedVideo.LoadAd(new AdRequest(), rewardedVideoAdUnitId);
		rewardedVideo.LoadAd(new AdRequest(), rewardedVideoAdUnitId);
	}

	public void showInterstitialAd()
	{
		if (interstitial.IsLoaded())
		{
			interstitial.ShowInterstitial();
		}
	}

	public void showBannerAd()
	{
		banner.ShowNativeExpressAdView();
	}

	public void hideBannerAd()
	{
		banner.HideNativeExpressAdView();
	}

	public bool isRewardedVideoAvailable()
	{
		return rewardedVideo.IsLoaded();
	}

	public void showRewardedVideo(string objectName)
	{
		rewardedObjectName = objectName;
		rewardedVideo.Show();
	}

	public void showRateUs()
	{
		Application.OpenURL(rateUsUrl);
	}

	public void showMoreApps()
	{
		Application.OpenURL(moreAppsUrl);
	}

	public void ShowPrivacyPolicy()
	{
		Application.OpenURL(privacyPolicyUrl);
	}
}
