// Stand-in for the LorroZa Java SDK's com.lorroza.sdk.AMBanner, an ad service these machines lack.
// click() is the user's tap on the shown banner.
using UnityEngine;

namespace com.lorroza.sdk
{
    public class AMBanner
    {
        private static AndroidJavaProxy listener;
        public static bool shown;
        public static int gravity;

        public static void setListener(AndroidJavaProxy value)
        {
            AMSDK.log("AMBanner.setListener(" + value + ")");
            listener = value;
        }

        public static void show(object activity, int value)
        {
            AMSDK.log("AMBanner.show(activity, " + value + ")");
            if (AMSDK.appKey == null)
            {
                AMSDK.callback(listener, "onFailed", AMError.NOT_INITIALIZED);
                return;
            }
            shown = true;
            gravity = value;
            AMSDK.callback(listener, "onShowed");
        }

        public static void hide(object activity)
        {
            AMSDK.log("AMBanner.hide(activity)");
            shown = false;
        }

        public static void click()
        {
            AMSDK.log("AMBanner.click() by the user");
            AMSDK.callback(listener, "onClicked");
        }
    }
}
