using System.Runtime.CompilerServices;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An enum representing the gender of the user.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// The gender is not specified.
        /// </summary>
        Unknown,

        /// <summary>
        /// The gender is male.
        /// </summary>
        Male,

        /// <summary>
        /// The gender is female.
        /// </summary>
        Female
    }
}
