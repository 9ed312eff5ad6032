/*
 * Platform-level ad SDK controls: Initialize takes the app id, and the other calls set the app's
 * audio volume or mute state and whether iOS pauses the app in the background.
 */
namespace GoogleMobileAds.Common
{
    /// <summary>
    /// Mobile ads client interface. This class is the main entry point for
    /// requesting and serving ads. It is a wrapper around the native Mobile Ads
    /// SDK for Android and iOS. This class takes care of marshalling all the calls
    /// to the native SDKs using C# to Objective C and C# to Java type conversions.
    /// </summary>
    public interface IMobileAdsClient
    {
        void Initialize(string appId);

        void SetApplicationVolume(float volume);

        void SetApplicationMuted(bool muted);

        void SetiOSAppPauseOnBackground(bool pause);
    }
}
