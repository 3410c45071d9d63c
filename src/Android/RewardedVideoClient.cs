/*
 * Bridges a rewarded video ad to the native rewarded class in the same way as the interstitial
 * bridge. This proxy is registered as the Java listener, Load and Show forward with the current
 * activity, and the Java callbacks become C# events. Only the completion callback passes reward
 * data on to subscribers.
 */
using System;
using UnityEngine;
using LorroZa.Api;
using LorroZa.Common;

namespace LorroZa.Android
{
    public class RewardedVideoClient : AndroidJavaProxy, IRewardedVideoClient
    {
        private AndroidJavaClass rewardedVideoJavaClass;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        public event EventHandler<AMRewardEventArgs> OnAdDidCompleteWithReward;
        public event EventHandler<EventArgs> OnAdDidClose;
        public event EventHandler<EventArgs> OnAdDidClick;

        public RewardedVideoClient()
            : base(Consts.RWListenerClassName)
        {
            rewardedVideoJavaClass = new AndroidJavaClass(Consts.RVideoClassName);
            rewardedVideoJavaClass
                .CallStatic("setListener", this);
        }

        /// <summary>
        /// Queries isReady natively on each call instead of keeping a flag in C#.
        /// </summary>
        public bool IsLoaded()
        {
            return rewardedVideoJavaClass
                .CallStatic<bool>("isReady");
        }

        public void Load()
        {
            rewardedVideoJavaClass
                .CallStatic("load", Util.getCurrentActivity());
        }

        public void Show()
        {
            rewardedVideoJavaClass
                .CallStatic("show", Util.getCurrentActivity());
        }

        /// <summary>
        /// The currency and amount given at load time are not forwarded; OnAdDidLoad gets
        /// EventArgs.Empty.
        /// </summary>
        public void onLoaded(string currency, string amount)
        {
            if (OnAdDidLoad != null)
                OnAdDidLoad(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both reward values pass through unparsed as the strings Java sent, so an amount of 10
        /// reaches handlers as the text "10".
        /// </summary>
        public void onCompleted(string currency, string amount)
        {
            if (OnAdDidCompleteWithReward != null)
            {
                AMRewardEventArgs args = new AMRewardEventArgs()
                {
                    Currency = currency,
                    Amount = amount
                };
                OnAdDidCompleteWithReward(this, args);
            }
        }

        /// <summary>
        /// Message is filled from the Java error object's name(). The call is skipped when nobody
        /// is listening.
        /// </summary>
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
