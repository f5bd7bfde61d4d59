using System;

namespace GoogleMobileAds.Common
{
    using GoogleMobileAds.Api;

    /// <summary>
    /// LoadAd returns nothing, so its outcome is reported only through these two events.
    /// </summary>
    internal interface IAdLoaderClient
    {
        // Ad loader Callbacks

        /// <summary>
        /// Raises the ad failed to load event.
        /// </summary>
        event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        event EventHandler<CustomNativeEventArgs> OnCustomNativeTemplateAdLoaded;

        void LoadAd(AdRequest request);
    }
}
