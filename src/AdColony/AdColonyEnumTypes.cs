/*
 * Declares the AdColony enumerations for ad orientation, zone type, user metadata (gender, marital
 * status, education), publisher-services status, in-app-purchase engagement and notification
 * kinds. Most members carry explicit integer values, so reordering them does not change what a
 * cast to or from int yields.
 */
namespace AdColony
{
    public enum AdOrientationType
    {
        AdColonyOrientationPortrait = 0,
        AdColonyOrientationLandscape = 1,
        AdColonyOrientationAll = 2
    }

    public enum AdZoneType
    {
        AdColonyZoneTypeInterstitial = 0,
        AdColonyZoneTypeBanner = 1,
        AdColonyZoneTypeNative = 2
    }
    public enum AdMetadataGenderType
    {
        Unknown = 0,
        Male = 1,
        Female = 2
    }
    public enum AdMetadataMaritalStatusType
    {
        Unknown = 0,
        Single = 1,
        Married = 2
    }
    public enum AdMetadataEducationLevelType
    {
        Unknown = 0,
        GradeSchool = 1,
        SomeHighSchool = 2,
        HighSchool = 3,
        SomeCollege = 4,
        AssociateDegree = 5,
        BachelorDegree = 6,
        GraduateDegree = 7
    }
    public enum PubServicesStatusType
    {
        Unknown = 0,
        Unavailable = 1,
        Connecting = 2,
        Available = 3,
        Invisible = 4,
        Maintenance = 5,
        Disabled = 6,
        Banned = 7
    }

    public enum AdsIAPEngagementType
    {
        AdColonyIAPEngagementEndCard = 0,
        AdColonyIAPEngagementOverlay = 1
    }

    /// <summary>
    /// Members are separate bits, so values combine with bitwise OR: Toast | Modal is 3, and None
    /// (0) means neither.
    /// </summary>
    [System.Flags]
    public enum PubServicesNotificationType
    {
        None = 0,
        Toast = 1,
        Modal = 2
    }
    /// <summary>
    /// Badge, Sound and Alert are distinct bits, so Badge | Alert is 5 and all three together is 7.
    /// </summary>
    [System.Flags]
    public enum PubServicesPushNotificationType
    {
        None = 0,
        Badge = 1,
        Sound = 2,
        Alert = 4
    }

}
