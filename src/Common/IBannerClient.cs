/*
 * Contract a platform banner client fulfils for AMBanner: three commands and four events that the
 * wrapper relays.
 */
using System;
using LorroZa.Api;

namespace LorroZa.Common
{
    public interface IBannerClient
    {
        event EventHandler<EventArgs> OnAdDidLoad;
        event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        event EventHandler<EventArgs> OnAdDidShow;
        event EventHandler<EventArgs> OnAdDidClick;

        void Load();
        void Show();
        void Hide();
    }
}
