// Stand-in for the Heyzap ad SDK, an ad service that is not rebuilt. Fetch makes an ad ready and
// tells the listener "available"; Show of a ready ad tells "show" (a rewarded one also
// "incentivized_result_complete"), prints the ad with the state of the game behind it, then tells
// "hide", and the ad is no longer ready; Show with none ready tells "failed". Nothing is paid for.
using System;
using UnityEngine;

namespace Heyzap
{
    static class Ads
    {
        public static void Show(string kind, ref bool ready, Action<string, string> listener)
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
        static bool ready;
        static AdDisplayListener listener;
        public static void Fetch() { ready = true; listener?.Invoke("available", "default"); }
        public static bool IsAvailable() => ready;
        public static void Show() => Ads.Show("video", ref ready, listener == null ? null : listener.Invoke);
        public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
    }

    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);
        static bool ready;
        static AdDisplayListener listener;
        public static void Fetch() { ready = true; listener?.Invoke("available", "default"); }
        public static bool IsAvailable() => ready;
        public static void Show() => Ads.Show("rewarded video", ref ready, listener == null ? null : listener.Invoke);
        public static void SetDisplayListener(AdDisplayListener displayListener) => listener = displayListener;
    }

    // No script fetches an interstitial, so none is ever ready here.
    public static class HZInterstitialAd
    {
        static bool ready;
        public static void Show() => Ads.Show("interstitial", ref ready, null);
    }
}
