/*
 * Bridges a banner ad to the native banner class by registering itself as the Java listener
 * through an AndroidJavaProxy and turning the Java callbacks into C# events. Show and Hide pass
 * the current activity, and Show also passes the position code chosen in the constructor.
 */
using System;
using UnityEngine;
using LorroZa.Api;
using LorroZa.Common;

namespace LorroZa.Android
{
    public class BannerClient : AndroidJavaProxy, IBannerClient
    {
        private AndroidJavaClass bannerJavaClass;
        /// <summary>
        /// Position code sent to the native show call: 48 for TOP, 80 for BOTTOM, and 0 for any
        /// other value.
        /// </summary>
        private int positionInt;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        public event EventHandler<EventArgs> OnAdDidClick;

        public BannerClient(AMBanner.Position position)
            : base(Consts.BannerListenerClassName)
        {
            bannerJavaClass = new AndroidJavaClass(Consts.BannerClassName);
            bannerJavaClass
                .CallStatic("setListener", this);
            positionInt = 0;
            if (position == AMBanner.Position.TOP)
            {
                positionInt = 48; // TOP
                return;
            }
            if (position == AMBanner.Position.BOTTOM)
                positionInt = 80; // BOTTOM
        }

        /// <summary>
        /// No Java call is made here; OnAdDidLoad is raised at once, while the native onLoaded
        /// callback raises nothing.
        /// </summary>
        public void Load()
        {
            if (OnAdDidLoad != null)
                OnAdDidLoad(this, EventArgs.Empty);
        }

        public void Show()
        {
            bannerJavaClass
                .CallStatic("show", Util.getCurrentActivity(), positionInt);
        }

        public void Hide()
        {
            bannerJavaClass
                .CallStatic("hide", Util.getCurrentActivity());
        }

        /// <summary>
        /// Java calls the lower-case on... methods by name through the proxy, so their names must
        /// match the listener interface.
        /// </summary>
        public void onLoaded() { }

        public void onFailed(AndroidJavaObject error)
        {
            if (OnAdDidFailToLoad != null)
            {
                // Message is the string from the Java error object's name() method. With no
                // subscriber, the Java object is never queried.
                AMFailedEventArgs args = new AMFailedEventArgs()
                {
                    Message = error.Call<string>("name")
                };
                OnAdDidFailToLoad(this, args);
            }
        }

        public void onShowed()
        {
            if (OnAdDidShow != null)
                OnAdDidShow(this, EventArgs.Empty);
        }

        public void onClicked()
        {
            if (OnAdDidClick != null)
                OnAdDidClick(this, EventArgs.Empty);
        }
    }
}
