// Stand-in for the Google Mobile Ads Unity SDK (GoogleMobileAds.Api, beside the AdFailedToLoadEventArgs
// that src holds): a plain ad network. Requests are answered a frame later; while the player says the
// device is offline every load fails with a message. Shown ads are lines on standard output.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>The network's state, for the player: whether the device is online, and the banner on screen.</summary>
    public static class AdNetwork
    {
        public static bool Offline;
        public static BannerView Banner;

        public static void Reset()
        {
            Offline = false;
            Banner = null;
            RewardBasedVideoAd.Instance = new RewardBasedVideoAd();
        }

        internal static void Ask(string what, Action loaded, Action<AdFailedToLoadEventArgs> failed)
        {
            Console.WriteLine("ads: request " + what);
            Engine.Later(() =>
            {
                if (Offline) failed(new AdFailedToLoadEventArgs { Message = "Network error: the device is offline" });
                else loaded();
            });
        }
    }

    public static class MobileAds
    {
        public static void Initialize(string appId) => Console.WriteLine("ads: initialize " + appId);
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
        readonly string name;
        AdSize(string name) => this.name = name;
        public override string ToString() => name;
    }

    public enum AdPosition { Top }

    public class Reward : EventArgs { }

    /// <summary>A banner is shown as soon as it has loaded.</summary>
    public class BannerView
    {
        readonly string unit;
        readonly AdSize size;
        readonly AdPosition position;
        public event EventHandler<EventArgs> OnAdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public BannerView(string unit, AdSize size, AdPosition position)
        {
            this.unit = unit;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) =>
            AdNetwork.Ask("banner " + unit, () => { OnAdLoaded?.Invoke(this, EventArgs.Empty); Show(); }, e => OnAdFailedToLoad?.Invoke(this, e));

        public void Show()
        {
            AdNetwork.Banner = this;
            Console.WriteLine("ads: banner shown: " + this);
        }

        public override string ToString() => unit + " (" + size + ", " + position + ")";
    }

    /// <summary>Shown once per load; the player closes it in the next frame.</summary>
    public class InterstitialAd
    {
        readonly string unit;
        bool loaded;
        public event EventHandler<EventArgs> OnAdLoaded, OnAdClosed;

        public InterstitialAd(string unit) => this.unit = unit;

        public void LoadAd(AdRequest request) =>
            AdNetwork.Ask("interstitial " + unit, () => { loaded = true; OnAdLoaded?.Invoke(this, EventArgs.Empty); }, e => { });

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("ads: interstitial shown: " + unit);
            Engine.Later(() => { Console.WriteLine("ads: interstitial closed"); OnAdClosed?.Invoke(this, EventArgs.Empty); });
        }

        public void Destroy() => loaded = false;
    }

    /// <summary>The one rewarded video: shown once per load; watching it to the end rewards, then it closes.</summary>
    public class RewardBasedVideoAd
    {
        public static RewardBasedVideoAd Instance { get; internal set; } = new RewardBasedVideoAd();
        bool loaded;
        public event EventHandler<Reward> OnAdRewarded;
        public event EventHandler<EventArgs> OnAdClosed;
        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        internal RewardBasedVideoAd() { }

        public void LoadAd(AdRequest request, string unit) =>
            AdNetwork.Ask("rewarded video " + unit, () => loaded = true, e => OnAdFailedToLoad?.Invoke(this, e));

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("ads: rewarded video shown");
            Engine.Later(() => { OnAdRewarded?.Invoke(this, new Reward()); OnAdClosed?.Invoke(this, EventArgs.Empty); });
        }
    }
}
