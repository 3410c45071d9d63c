/*
 * Public rewarded video object that gets its platform client from the factory and relays the
 * client's six events, the reward event included, through its own events. Without a client, every
 * action call does nothing, IsLoaded reports false and no event fires.
 */
using System;
using UnityEngine.UI;
using LorroZa.Common;
using LorroZa.Platforms;

namespace LorroZa.Api
{
    public class AMRewardedVideo
    {
        private IRewardedVideoClient client;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        /// <summary>
        /// Raised with the reward's currency and amount as strings; this is the only event that
        /// carries reward data.
        /// </summary>
        public event EventHandler<AMRewardEventArgs> OnAdDidCompleteWithReward;
        public event EventHandler<EventArgs> OnAdDidClose;
        public event EventHandler<EventArgs> OnAdDidClick;

        public AMRewardedVideo()
        {
            client = ClientFactory.buildRewardedVideo();
            if (client == null)
                return;

            // Each relay checks its handler when the client fires, so subscribing after
            // construction is enough. The sender is the platform client.
            client.OnAdDidLoad += (sender, args) =>
            {
                if (OnAdDidLoad != null)
                    OnAdDidLoad(sender, args);
            };
            client.OnAdDidFailToLoad += (sender, args) =>
            {
                if (OnAdDidFailToLoad != null)
                    OnAdDidFailToLoad(sender, args);
            };
            client.OnAdDidShow += (sender, args) =>
            {
                if (OnAdDidShow != null)
                    OnAdDidShow(sender, args);
            };
            client.OnAdDidCompleteWithReward += (sender, args) =>
            {
                if (OnAdDidCompleteWithReward != null)
                    OnAdDidCompleteWithReward(sender, args);
            };
            client.OnAdDidClose += (sender, args) =>
            {
                if (OnAdDidClose != null)
                    OnAdDidClose(sender, args);
            };
            client.OnAdDidClick += (sender, args) =>
            {
                if (OnAdDidClick != null)
                    OnAdDidClick(sender, args);
            };
        }

        public void Load()
        {
            if (client == null)
                return;
            client.Load();
        }

        /// <summary>
        /// Show makes no readiness check of its own; callers can test IsLoaded first.
        /// </summary>
        public void Show()
        {
            if (client == null)
                return;
            client.Show();
        }

        /// <summary>
        /// False without a client; otherwise the client's own readiness answer.
        /// </summary>
        public bool IsLoaded()
        {
            if (client == null)
                return false;
            return client.IsLoaded();
        }
    }
}
