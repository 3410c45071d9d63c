// Stand-in for the LorroZa Java SDK's com.lorroza.sdk.AMSDK, an ad service these machines lack: it
// keeps what it is told and logs each call to the console. Ads load only after init.
using System;
using UnityEngine;

namespace com.lorroza.sdk
{
    /// <summary>
    /// The error that a listener's onFailed gets.
    /// </summary>
    public enum AMError
    {
        NOT_INITIALIZED,
        NOT_READY
    }

    public class AMSDK
    {
        public enum GdprConsent
        {
            AGREE,
            DISAGREE
        }

        public static bool autoLoad = true;
        public static bool testMode;
        public static int logLevel;
        public static string userIdentifier;
        public static bool consentAutomatically;
        public static string appKey;
        public static GdprConsent? consent;
        public static int noticesShown;

        public static void setAutoLoad(bool value)
        {
            log("AMSDK.setAutoLoad(" + value + ")");
            autoLoad = value;
        }

        public static void init(object activity, string key)
        {
            log("AMSDK.init(activity, " + key + ")");
            appKey = key;
        }

        public static void setTestMode(bool value)
        {
            log("AMSDK.setTestMode(" + value + ")");
            testMode = value;
        }

        public static void setLogLevel(int level)
        {
            log("AMSDK.setLogLevel(" + level + ")");
            logLevel = level;
        }

        public static void setUserIdentifier(string identifier)
        {
            log("AMSDK.setUserIdentifier(" + identifier + ")");
            userIdentifier = identifier;
        }

        public static void setGdprConsent(object activity, GdprConsent value)
        {
            log("AMSDK.setGdprConsent(activity, " + value + ")");
            consent = value;
        }

        public static bool getGdprConsent()
        {
            log("AMSDK.getGdprConsent() = " + (consent == GdprConsent.AGREE));
            return consent == GdprConsent.AGREE;
        }

        public static bool wasConsentSet(object activity)
        {
            log("AMSDK.wasConsentSet(activity) = " + (consent != null));
            return consent != null;
        }

        public static void showGdprNotice(object activity, object listener)
        {
            log("AMSDK.showGdprNotice(activity, " + (listener ?? "null") + ")");
            noticesShown++;
        }

        public static void showConsentAutomatically(bool value)
        {
            log("AMSDK.showConsentAutomatically(" + value + ")");
            consentAutomatically = value;
        }

        internal static void log(string call)
        {
            Console.WriteLine("LorroZa SDK: " + call);
        }

        /// <summary>
        /// Calls the listener's method through the proxy, as the Java SDK calls its listener.
        /// </summary>
        internal static void callback(AndroidJavaProxy listener, string method, params object[] args)
        {
            log("listener." + method + "(" + string.Join(", ", args) + ")");
            listener.Invoke(method, args);
        }
    }
}
