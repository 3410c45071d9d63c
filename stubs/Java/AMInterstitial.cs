// Stand-in for the LorroZa Java SDK's com.lorroza.sdk.AMInterstitial, an ad service these machines
// lack. click() and close() are the user's acts on the shown ad.
using UnityEngine;

namespace com.lorroza.sdk
{
    public class AMInterstitial
    {
        private static AndroidJavaProxy listener;
        public static bool ready;

        public static void setListener(AndroidJavaProxy value)
        {
            AMSDK.log("AMInterstitial.setListener(" + value + ")");
            listener = value;
        }

        public static void load(object activity)
        {
            AMSDK.log("AMInterstitial.load(activity)");
            if (AMSDK.appKey == null)
            {
                AMSDK.callback(listener, "onFailed", AMError.NOT_INITIALIZED);
                return;
            }
            ready = true;
            AMSDK.callback(listener, "onLoaded");
        }

        public static bool isReady()
        {
            AMSDK.log("AMInterstitial.isReady() = " + ready);
            return ready;
        }

        public static void show(object activity)
        {
            AMSDK.log("AMInterstitial.show(activity)");
            if (!ready)
            {
                AMSDK.callback(listener, "onFailed", AMError.NOT_READY);
                return;
            }
            ready = false;
            AMSDK.callback(listener, "onShowed");
        }

        public static void click()
        {
            AMSDK.log("AMInterstitial.click() by the user");
            AMSDK.callback(listener, "onClicked");
        }

        public static void close()
        {
            AMSDK.log("AMInterstitial.close() by the user");
            AMSDK.callback(listener, "onClosed");
        }
    }
}
