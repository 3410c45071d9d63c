/*
 * Holds the fully qualified Java class names that the Android wrappers look up through JNI.
 */
namespace LorroZa.Android
{
    public class Consts
    {
        /// <summary>
        /// The consent name uses '$' because JNI addresses a nested Java class as Outer$Inner.
        /// </summary>
        public const string
            UnityActivityClassName = "com.unity3d.player.UnityPlayer",
            AMSDKClassName = "com.lorroza.sdk.AMSDK",
            BannerClassName = "com.lorroza.sdk.AMBanner",
            InterstitialClassName = "com.lorroza.sdk.AMInterstitial",
            RVideoClassName = "com.lorroza.sdk.AMRewardedVideo",
            BannerListenerClassName = "com.lorroza.sdk.listeners.AMBannerListener",
            InterstitialListenerClassName = "com.lorroza.sdk.listeners.AMListener",
            RWListenerClassName = "com.lorroza.sdk.listeners.AMRewardedListener",
            ConsentClassName = "com.lorroza.sdk.AMSDK$GdprConsent";
    }
}
