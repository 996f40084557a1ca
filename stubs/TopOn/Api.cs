// Stand-in for the TopOn ads SDK's API (AnyThinkAds.Api): a rewarded video loads at once and reports
// it; shown, it plays to its end at once and reports its start, the reward, its end and its close.
// The network refills a shown placement at once.
using System;
using System.Collections.Generic;

namespace AnyThinkAds.Api
{
    public class ATAdEventArgs : EventArgs
    {
        public readonly Dictionary<string, string> callbackInfo;

        /// <summary>Whether the placement has an ad loaded.</summary>
        public readonly bool everAdLoaded;

        public ATAdEventArgs(Dictionary<string, string> callbackInfo, bool everAdLoaded = false)
        {
            this.callbackInfo = callbackInfo;
            this.everAdLoaded = everAdLoaded;
        }
    }

    public class ATAdErrorEventArgs : EventArgs
    {
        public readonly Dictionary<string, string> callbackInfo;

        public ATAdErrorEventArgs(Dictionary<string, string> callbackInfo)
        {
            this.callbackInfo = callbackInfo;
        }
    }

    public class ATAdProgressEventArgs : EventArgs
    {
    }

    public class ATRect
    {
        public int Left, Top, Width, Height;
    }

    public interface ATRewardedVideoListener
    {
        void onAdLoad(object sender, ATAdEventArgs erg);
        void onAdLoadFail(object sender, ATAdErrorEventArgs erg);
        void onAdVideoStartEvent(object sender, ATAdEventArgs erg);
        void onAdVideoEndEvent(object sender, ATAdEventArgs erg);
        void onAdVideoPlayFail(object sender, ATAdErrorEventArgs erg);
        void onAdClick(object sender, ATAdEventArgs erg);
        void onReward(object sender, ATAdEventArgs erg);
        void onAdVideoClosedEvent(object sender, ATAdEventArgs erg);
    }

    public interface ATGetUserLocationListener
    {
    }

    public interface ATDownloadAdListener
    {
    }

    public interface ATNativeBannerAdListener
    {
    }

    public class ATRewardedVideo
    {
        private readonly string placementId;
        private ATRewardedVideoListener listener;
        private bool ready;

        public ATRewardedVideo(string placementId)
        {
            this.placementId = placementId;
        }

        private Dictionary<string, string> Info() => new Dictionary<string, string> { ["placementId"] = placementId };

        public void setAdListener(ATRewardedVideoListener listener)
        {
            this.listener = listener;
        }

        public void loadAd()
        {
            // Loading never fails and reports at once in this stub, unlike TopOn, which fetches
            // the ad over the network and calls back later.
            ready = true;
            Console.WriteLine("TopOn: rewarded video " + placementId + " loaded");
            listener?.onAdLoad(this, new ATAdEventArgs(Info(), true));
        }

        public bool isAdReady() => ready;

        public void showAd()
        {
            if (!ready)
            {
                listener?.onAdVideoPlayFail(this, new ATAdErrorEventArgs(Info()));
                return;
            }
            Console.WriteLine("TopOn: rewarded video " + placementId + " plays to its end");
            listener?.onAdVideoStartEvent(this, new ATAdEventArgs(Info(), true));
            listener?.onReward(this, new ATAdEventArgs(Info(), true));
            listener?.onAdVideoEndEvent(this, new ATAdEventArgs(Info(), true));
            listener?.onAdVideoClosedEvent(this, new ATAdEventArgs(Info(), true));
        }
    }
}
