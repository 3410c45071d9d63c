// Stand-in for the LorroZa Java SDK's com.lorroza.sdk.AMRewardedVideo, an ad service these machines
// lack. The reward is what the app's ad account gives: the caller sets currency and amount. show plays
// the video to its end; click() and close() are the user's acts.
using UnityEngine;

namespace com.lorroza.sdk
{
    public class AMRewardedVideo
    {
        private static AndroidJavaProxy listener;
        public static bool ready;
        public static string currency;
        public static string amount;

        public static void setListener(AndroidJavaProxy value)
        {
            AMSDK.log("AMRewardedVideo.setListener(" + value + ")");
            listener = value;
        }

        public static void load(object activity)
        {
            AMSDK.log("AMRewardedVideo.load(activity)");
            if (AMSDK.appKey == null)
            {
                AMSDK.callback(listener, "onFailed", AMError.NOT_INITIALIZED);
                return;
            }
            ready = true;
            AMSDK.callback(listener, "onLoaded", currency, amount);
        }

        public static bool isReady()
        {
            AMSDK.log("AMRewardedVideo.isReady() = " + ready);
            return ready;
        }

        public static void show(object activity)
        {
            AMSDK.log("AMRewardedVideo.show(activity)");
            if (!ready)
            {
                AMSDK.callback(listener, "onFailed", AMError.NOT_READY);
                return;
            }
            ready = false;
            AMSDK.callback(listener, "onShowed");
            AMSDK.callback(listener, "onCompleted", currency, amount);
        }

        public static void click()
        {
            AMSDK.log("AMRewardedVideo.click() by the user");
            AMSDK.callback(listener, "onClicked");
        }

        public static void close()
        {
            AMSDK.log("AMRewardedVideo.close() by the user");
            AMSDK.callback(listener, "onClosed");
        }
    }
}
