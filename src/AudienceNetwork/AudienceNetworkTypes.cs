/*
 * Declares the banner sizes and the callback delegates used by banner, interstitial and native
 * ads, plus an internal interface for ad settings.
 */
namespace AudienceNetwork
{
    public enum AdSize
    {
        BANNER_HEIGHT_50 = 0,
        BANNER_HEIGHT_90 = 1,
        RECTANGLE_HEIGHT_250 = 2
    }

    public delegate void FBAdViewBridgeCallback();
    public delegate void FBAdViewBridgeErrorCallback(string error);
    /// <summary>
    /// Each internal delegate takes an int uniqueId ahead of the same arguments as its public
    /// counterpart; the public ones take no id.
    /// </summary>
    internal delegate void FBAdViewBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBAdViewBridgeExternalCallback(int uniqueId);

    public delegate void FBInterstitialAdBridgeCallback();
    public delegate void FBInterstitialAdBridgeErrorCallback(string error);
    internal delegate void FBInterstitialAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBInterstitialAdBridgeExternalCallback(int uniqueId);

    public delegate void FBNativeAdBridgeCallback();
    public delegate void FBNativeAdBridgeErrorCallback(string error);
    internal delegate void FBNativeAdBridgeErrorExternalCallback(int uniqueId, string error);
    internal delegate void FBNativeAdBridgeExternalCallback(int uniqueId);
    public delegate void FBNativeAdHandlerValidationCallback(bool success);

    /// <summary>
    /// Registers test device ids and sets a URL prefix.
    /// </summary>
    internal interface IAdSettingsBridge
    {
        void addTestDevice(string deviceID);
        void setUrlPrefix(string urlPrefix);
    }
}
