// Stand-in for the Heyzap ad SDK, an ad service that is not rebuilt. Fetch makes an ad ready and
// tells the listener "available"; Show of a ready ad tells "show" (a rewarded one also
// "incentivized_result_complete"), prints the ad with the state of the game behind it, then tells
// "hide", and the ad is no longer ready; Show with none ready tells "failed". Nothing is paid for.
using System;
using UnityEngine;

namespace Heyzap
{
    class AdSlot
    {
        readonly string kind;
        bool ready;
        public Action<string, string> listener;
        public AdSlot(string kind) { this.kind = kind; }

        public void Fetch()
        {
            ready = true;
            listener?.Invoke("available", "default");
        }

        public bool IsAvailable() => ready;

        public void Show()
        {
            if (!ready) { listener?.Invoke("failed", "default"); return; }
            ready = false;
            listener?.Invoke("show", "default");
            if (kind == "rewarded video") listener?.Invoke("incentivized_result_complete", "default");
            Console.WriteLine("Ad: " + kind + " on screen (game time scale " + Time.timeScale + ", volume " + AudioListener.volume + ")");
            listener?.Invoke("hide", "default");
        }
    }

    public static class HZVideoAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);
        static AdSlot slot = new AdSlot("video");
        public static void Fetch() => slot.Fetch();
        public static bool IsAvailable() => slot.IsAvailable();
        public static void Show() => slot.Show();
        public static void SetDisplayListener(AdDisplayListener listener) => slot.listener = (state, tag) => listener(state, tag);
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);
        static AdSlot slot = new AdSlot("rewarded video");
        public static void Fetch() => slot.Fetch();
        public static bool IsAvailable() => slot.IsAvailable();
        public static void Show() => slot.Show();
        public static void SetDisplayListener(AdDisplayListener listener) => slot.listener = (state, tag) => listener(state, tag);
    }

    public static class HZInterstitialAd
    {
        static AdSlot slot = new AdSlot("interstitial");
        public static void Show() => slot.Show();
    }
}
