using LorroZa.Api;
using LorroZa.Common;

namespace LorroZa.Platforms
{
    /// <summary>
    /// Picks the platform client. Only the Android player has one: on any other platform the
    /// builders return null, UserConsent is false and the other calls do nothing.
    /// </summary>
    public class ClientFactory
    {
        public static IBannerClient buildBanner(AMBanner.Position position)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            return new Android.BannerClient(position);
#else
            return null;
#endif
        }

        public static IInterstitialClient buildInterstitial()
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            return new Android.InterstitialClient();
#else
            return null;
#endif
        }

        public static IRewardedVideoClient buildRewardedVideo()
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            return new Android.RewardedVideoClient();
#else
            return null;
#endif
        }

        public static void InitSDK(string appKey)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.Init(appKey);
#endif
        }

        public static void SetUserConsent(bool consent)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.SetUserConsent(consent);
#endif
        }

        public static void ShowConsentMessage()
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.ShowConsentMessage();
#endif
        }

        public static void ShowConsentMessageAutomatically(bool showAutomatically)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.ShowConsentMessageAutomatically(showAutomatically);
#endif
        }

        public static bool UserConsent()
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            return Android.AMSDK.UserConsent();
#else
            return false;
#endif
        }

        public static void SetUserIdentifier(string identifier)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.SetUserIdentifier(identifier);
#endif
        }

        public static void SetTestMode(bool testMode)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.SetTestMode(testMode);
#endif
        }

        public static void SetLogLevel(int level)
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Android.AMSDK.SetLogLevel(level);
#endif
        }
    }
}
