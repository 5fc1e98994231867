namespace Plugins.Utils
{
    /// <summary>
    /// Result codes of the native installer version check.
    /// </summary>
    public enum CheckAppVersionResult
    {
        Good = 0,
        NoSDCard = 1,
        OnCheckVersionFailure = 2,
        OnNetError = 3,
        OnException = 4,
        OnCancelForceUpdate = 5,
        OnForceUpdateLoading = 6,
        OnCanelNormalUpdate = 7,
        OnInReview = 8,
    }
}
