/*
 * Public interstitial object that gets its platform client from the factory and relays the
 * client's five events through matching events of its own. Without a client, Load and Show do
 * nothing and IsLoaded reports false.
 */
using System;
using UnityEngine.UI;
using LorroZa.Common;
using LorroZa.Platforms;

namespace LorroZa.Api
{
    public class AMInterstitial
    {
        private IInterstitialClient client;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        public event EventHandler<EventArgs> OnAdDidClose;
        public event EventHandler<EventArgs> OnAdDidClick;

        public AMInterstitial()
        {
            client = ClientFactory.buildInterstitial();
            if (client == null)
                return;

            // Each relay tests for subscribers at fire time, so late subscribers are still
            // reached. The sender passed on is the platform client.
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

        /// <summary>
        /// The outcome arrives through the relayed OnAdDidLoad or OnAdDidFailToLoad events, not
        /// through a return value.
        /// </summary>
        public void Load()
        {
            if (client == null)
                return;
            client.Load();
        }

        public void Show()
        {
            if (client == null)
                return;
            client.Show();
        }

        /// <summary>
        /// Reports false when no client was built; otherwise it returns the client's answer.
        /// </summary>
        public bool IsLoaded()
        {
            if (client == null)
                return false;
            return client.IsLoaded();
        }
    }
}
