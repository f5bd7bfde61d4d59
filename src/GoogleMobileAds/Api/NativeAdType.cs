using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents a native ad format.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Native ad format whose rendering is defined by a UIView provided by the client.
        /// </summary>
        CustomTemplate
    }
 }
