/*
 * Public banner object that asks the platform factory for a client and relays the client's four
 * events through its own events. If the factory returns no client, Load, Show and Hide do nothing
 * and no event ever fires.
 */
using System;
using UnityEngine.UI;
using LorroZa.Common;
using LorroZa.Platforms;

namespace LorroZa.Api
{
    public class AMBanner
    {
        /// <summary>
        /// These values are not sent to native code directly; the Android banner client maps them
        /// to its own position codes.
        /// </summary>
        public enum Position
        {
            TOP = 0x00000000,
            BOTTOM = 0x00000001
        }

        private IBannerClient client;

        public event EventHandler<EventArgs> OnAdDidLoad;
        public event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        public event EventHandler<EventArgs> OnAdDidShow;
        public event EventHandler<EventArgs> OnAdDidClick;

        public AMBanner(Position position)
        {
            client = ClientFactory.buildBanner(position);
            if (client == null)
                return;

            // Each relay checks for subscribers when the event fires, so handlers added after
            // construction still receive it. The sender is the platform client, not this object.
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

        public void Show()
        {
            if (client == null)
                return;
            client.Show();
        }

        public void Hide()
        {
            if (client == null)
                return;
            client.Hide();
        }
    }
}
