/*
 * Wraps the static methods of the native Java SDK class for setup, logging, user identity and GDPR
 * consent, and passes each call straight through JNI. Two Java class handles are created once,
 * when the class is first used, and every method shares them. Calls that need a context fetch the
 * current Unity activity through Util each time.
 */
using UnityEngine;

namespace LorroZa.Android
{
    public class AMSDK
    {
        private static AndroidJavaClass
            lorrozaSdkClass = new AndroidJavaClass(Consts.AMSDKClassName);

        private static AndroidJavaClass
            gdprConsent = new AndroidJavaClass(Consts.ConsentClassName);

        /// <summary>
        /// Autoload is switched off before init is sent, so the setting is already in place when
        /// the native SDK starts.
        /// </summary>
        public static void Init(string appKey)
        {
            lorrozaSdkClass
                .CallStatic("setAutoLoad", false);
            lorrozaSdkClass
                .CallStatic("init", Util.getCurrentActivity(), appKey);
        }

        public static void SetTestMode(bool testMode)
        {
            lorrozaSdkClass
                .CallStatic("setTestMode", testMode);
        }

        public static void SetLogLevel(int level)
        {
            lorrozaSdkClass
                .CallStatic("setLogLevel", level);
        }

        /// <summary>
        /// The bool picks one of two static fields, AGREE or DISAGREE, of the nested Java consent
        /// class. That object is passed on instead of the bool itself.
        /// </summary>
        public static void SetUserConsent(bool consent)
        {
            AndroidJavaObject consentObj;
            if (consent)
                consentObj = gdprConsent.GetStatic<AndroidJavaObject>("AGREE");
            else
                consentObj = gdprConsent.GetStatic<AndroidJavaObject>("DISAGREE");
            lorrozaSdkClass
                .CallStatic("setGdprConsent", Util.getCurrentActivity(), consentObj);
        }

        public static void SetUserIdentifier(string userId)
        {
            lorrozaSdkClass
                .CallStatic("setUserIdentifier", userId);
        }

        /// <summary>
        /// Returns without showing anything once a consent choice is recorded. Otherwise the notice
        /// is requested with a null second argument.
        /// </summary>
        public static void ShowConsentMessage()
        {
            if (WasConsentSet())
                return;

            lorrozaSdkClass
                .CallStatic("showGdprNotice", Util.getCurrentActivity(), default(AndroidJavaObject));
        }

        public static void ShowConsentMessageAutomatically(bool showAutomatically)
        {
            lorrozaSdkClass
                .CallStatic("showConsentAutomatically", showAutomatically);
        }

        public static bool UserConsent()
        {
            return lorrozaSdkClass
                .CallStatic<bool>("getGdprConsent");
        }

        public static bool WasConsentSet()
        {
            return lorrozaSdkClass
                .CallStatic<bool>("wasConsentSet", Util.getCurrentActivity());
        }
    }
}
