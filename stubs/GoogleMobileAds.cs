// Stand-in for the Google Mobile Ads service (GoogleMobileAds.Api): no ad network, no video. A loaded
// ad "shows" at once; its events arrive on a later frame, as the real service's callbacks do.
// Offline (set only by a test's own call) makes every load fail, as on a device without a connection.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public Builder AddTestDevice(string deviceId) { return this; }
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class Reward : EventArgs { }

    public class RewardBasedVideoAd
    {
        static RewardBasedVideoAd instance;
        bool loaded;

        public static bool Offline;

        public static RewardBasedVideoAd Instance { get { return instance ?? (instance = new RewardBasedVideoAd()); } }

        public event EventHandler<EventArgs> OnAdFailedToLoad;
        public event EventHandler<EventArgs> OnAdOpening;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;

        /// <summary>
        /// Both arguments are ignored here. The real service loads an ad for the given ad unit id.
        /// </summary>
        public void LoadAd(AdRequest request, string adUnitId)
        {
            if (Offline) Loop.Later(() => OnAdFailedToLoad?.Invoke(this, EventArgs.Empty));
            else loaded = true;
        }

        public bool IsLoaded() { return loaded; }

        public void Show()
        {
            loaded = false;
            Loop.Later(() =>
            {
                OnAdOpening?.Invoke(this, EventArgs.Empty);
                OnAdRewarded?.Invoke(this, new Reward());
                OnAdClosed?.Invoke(this, EventArgs.Empty);
            });
        }
    }
}
