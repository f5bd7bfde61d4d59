/*
 * Declares the Chartboost enumerations for level-tracking categories, click failure causes and
 * status-bar handling.
 */
namespace ChartboostSDK
{
    /// <summary>
    /// Numbering starts at 1, so default(CBLevelType) is 0 and matches no named member.
    /// </summary>
    public enum CBLevelType
    {
        HIGHEST_LEVEL_REACHED = 1,
        CURRENT_AREA = 2,
        CHARACTER_LEVEL = 3,
        OTHER_SEQUENTIAL = 4,
        OTHER_NONSEQUENTIAL = 5,
    }
    public enum CBClickError
    {
        UriInvalid,
        UriUnrecognized,
        AgeGateFailure,
        Internal
    }
    public enum CBStatusBarBehavior
    {
        Ignore = 0,
        RespectButtons = 1,
        Respect = 2
    }
}
