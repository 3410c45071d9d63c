/*
 * Static public entry point for SDK-wide settings, with each method forwarding to the platform
 * factory. SetLogLevel is the only one that does more, turning the enum into the integer the
 * factory takes.
 */
using System;
using UnityEngine.UI;
using LorroZa.Platforms;

namespace LorroZa.Api
{
    public class AMSDK
    {
        /// <summary>
        /// Each member owns one bit, so several ad types can be combined into one value.
        /// </summary>
        [Flags]
        private enum AdType
        {
            LorrozaBanner_Bottom = 1 << 0,
            LorrozaBanner_Top = 1 << 1,
            LorrozaInterstitial = 1 << 2,
            LorrozaRewarded = 1 << 3
        }

        public enum LogLevel
        {
            ERROR = 0,
            INFO = 1,
            DEBUG = 2
        }

        /// <summary>
        /// Forwards the app key unchanged; nothing here checks for a null or empty key.
        /// </summary>
        public static void Init(string appKey)
        {
            ClientFactory.InitSDK(appKey);
        }

        public static void SetUserConsent(bool consent)
        {
            ClientFactory.SetUserConsent(consent);
        }

        public static void ShowConsentMessage()
        {
            ClientFactory.ShowConsentMessage();
        }

        public static void ShowConsentMessageAutomatically(bool showAutomatically)
        {
            ClientFactory.ShowConsentMessageAutomatically(showAutomatically);
        }

        public static bool UserConsent()
        {
            return ClientFactory.UserConsent();
        }

        public static void SetUserIdentifier(string identifier)
        {
            ClientFactory.SetUserIdentifier(identifier);
        }

        public static void SetTestMode(bool testMode)
        {
            ClientFactory.SetTestMode(testMode);
        }

        /// <summary>
        /// ERROR, INFO and DEBUG map to 0, 1 and 2. Any other value, such as a cast (LogLevel)5,
        /// falls to the default and sends 0.
        /// </summary>
        public static void SetLogLevel(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.ERROR:
                    ClientFactory.SetLogLevel(0);
                    break;
                case LogLevel.INFO:
                    ClientFactory.SetLogLevel(1);
                    break;
                case LogLevel.DEBUG:
                    ClientFactory.SetLogLevel(2);
                    break;
                default:
                    ClientFactory.SetLogLevel(0);
                    break;
            }
        }
    }
}
