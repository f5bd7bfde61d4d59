using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Interstitial contract: CreateInterstitialAd binds the ad unit ID, then LoadAd requests an
    /// ad. Load and display outcomes are reported through the events below, not through return
    /// values.
    /// </summary>
    internal interface IInterstitialClient
    {
        // Interstitial callbacks.

        /// <summary>
        /// Raised when an ad is loaded.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when an ad fails to load.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when an ad is opened.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when an ad is closed.
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when the ad is about to cause the application to go to the background.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Interstitial client methods
        void CreateInterstitialAd(string adUnitId);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Lets a caller check for a loaded ad before ShowInterstitial, since LoadAd itself returns
        /// nothing.
        /// </summary>
        bool IsLoaded();

        void ShowInterstitial();

        void DestroyInterstitial();
    }
}
