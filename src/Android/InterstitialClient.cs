/*
 * Bridges an interstitial ad to the native interstitial class. The constructor registers this
 * proxy as the Java listener, and Load and Show forward with the current activity. The Java
 * callbacks are raised again as C# events, and failures carry the error's name as Message.
 */
using System;
using UnityEngine;
using LorroZa.Api;
using LorroZa.Common;

namespace LorroZa.Android
{
    public class InterstitialClient : AndroidJavaProxy, IInterstitialClient
    {
        private AndroidJavaClass interstitialJavaClass;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        public event EventHandler<EventArgs> OnAdDidClose;
        public event EventHandler<EventArgs> OnAdDidClick;

        public InterstitialClient()
            : base(Consts.InterstitialListenerClassName)
        {
            // Every call, setListener included, goes to static methods of the Java class, so the
            // client holds no native instance.
            interstitialJavaClass = new AndroidJavaClass(Consts.InterstitialClassName);
            interstitialJavaClass
                .CallStatic("setListener", this);
        }

        /// <summary>
        /// Asks the native side on every call; no ready state is cached in C#.
        /// </summary>
        public bool IsLoaded()
        {
            return interstitialJavaClass
                .CallStatic<bool>("isReady");
        }

        public void Load()
        {
            interstitialJavaClass
                .CallStatic("load", Util.getCurrentActivity());
        }

        public void Show()
        {
            interstitialJavaClass
                .CallStatic("show", Util.getCurrentActivity());
        }

        /// <summary>
        /// Java calls this by method name through the proxy. Each callback raises its event only
        /// when something is subscribed.
        /// </summary>
        public void onLoaded()
        {
            if (OnAdDidLoad != null)
                OnAdDidLoad(this, EventArgs.Empty);
        }

        public void onFailed(AndroidJavaObject error)
        {
            if (OnAdDidFailToLoad != null)
            {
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

        public void onClosed()
        {
            if (OnAdDidClose != null)
                OnAdDidClose(this, EventArgs.Empty);
        }

        public void onClicked()
        {
            if (OnAdDidClick != null)
                OnAdDidClick(this, EventArgs.Empty);
        }
    }
}
