using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// Native express contract: a view is created for an ad unit, size and position, then filled by
    /// LoadAd. Results arrive only through the events below.
    /// </summary>
    internal interface INativeExpressAdClient
    {
        // Native express ad callbacks.

        /// <summary>
        /// Raised when a NativeExpressAdView has finished loading an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdLoaded;

        /// <summary>
        /// Raised when a NativeExpressAdView has failed to load an ad.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        /// <summary>
        /// Raised when a NativeExpressAdView is about to open an ad.
        /// </summary>
        event EventHandler<EventArgs> OnAdOpening;

        /// <summary>
        /// Raised when a user returns to the application from an ad opened by a NativeExpressAdView
        /// </summary>
        event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Raised when an ad opened by this NativeExpressAdView has caused the user to leave the
        /// application.
        /// </summary>
        event EventHandler<EventArgs> OnAdLeavingApplication;

        // Native express ad client methods

        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        /// Overload that places the view at explicit x, y instead of at a preset AdPosition.
        /// </summary>
        void CreateNativeExpressAdView(string adUnitId, AdSize adSize, int x, int y);

        void LoadAd(AdRequest request);

        /// <summary>
        /// Show, hide and destroy act on the view made by CreateNativeExpressAdView.
        /// </summary>
        void ShowNativeExpressAdView();

        void HideNativeExpressAdView();

        void DestroyNativeExpressAdView();
    }
}
