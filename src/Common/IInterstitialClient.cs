/*
 * Contract a platform interstitial client fulfils for AMInterstitial: a readiness query, Load and
 * Show, and five events that the wrapper relays.
 */
using System;
using LorroZa.Api;

namespace LorroZa.Common
{
    public interface IInterstitialClient
    {
        event EventHandler<EventArgs> OnAdDidLoad;
        event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        event EventHandler<EventArgs> OnAdDidShow;
        event EventHandler<EventArgs> OnAdDidClose;
        event EventHandler<EventArgs> OnAdDidClick;

        bool IsLoaded();
        void Load();
        void Show();
    }
}
