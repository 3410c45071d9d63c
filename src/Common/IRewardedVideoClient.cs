/*
 * Contract a platform rewarded video client fulfils for AMRewardedVideo: a readiness query, Load
 * and Show, and six events, one of which carries reward data.
 */
using System;
using LorroZa.Api;

namespace LorroZa.Common
{
    public interface IRewardedVideoClient
    {
        event EventHandler<EventArgs> OnAdDidLoad;
        event EventHandler<AMFailedEventArgs> OnAdDidFailToLoad;
        event EventHandler<EventArgs> OnAdDidShow;
        event EventHandler<AMRewardEventArgs> OnAdDidCompleteWithReward;
        event EventHandler<EventArgs> OnAdDidClose;
        event EventHandler<EventArgs> OnAdDidClick;

        bool IsLoaded();
        void Load();
        void Show();
    }
}
