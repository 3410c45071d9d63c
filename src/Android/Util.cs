/*
 * Fetches the Unity player's current Android activity from UnityPlayer's static currentActivity
 * field, building a new class handle on every call.
 */
using UnityEngine;

namespace LorroZa.Android
{
    public class Util
    {
        public static AndroidJavaObject getCurrentActivity()
        {
            AndroidJavaClass
                unityClass = new AndroidJavaClass(Consts.UnityActivityClassName);
            return unityClass
                .GetStatic<AndroidJavaObject>("currentActivity");
        }
    }
}
