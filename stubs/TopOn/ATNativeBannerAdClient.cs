// Stand-in for the native (iOS) half of the TopOn SDK's native banner client, whose C# half is
// src/AnyThinkAds/iOS/ATNativeBannerAdClient.cs: a banner loads at once and reports it; shown, it
// prints where it would stand and reports its impression.
using System;
using System.Collections.Generic;

namespace AnyThinkAds.iOS
{
    public partial class ATNativeBannerAdClient
    {
        private readonly HashSet<string> loaded = new HashSet<string>();

        private void UnityEntryPoint_NativeBannerAd_loadNativeBannerAd(string placementId, string mapJson)
        {
            loaded.Add(placementId);
            onAdLoaded(placementId);
        }

        private bool UnityEntryPoint_NativeBannerAd_nativeBannerAdReady(string placementId) => loaded.Contains(placementId);

        private void UnityEntryPoint_NativeBannerAd_showNativeBannerAd(string placementId, int left, int top, int width, int height, string pairsJson)
        {
            Console.WriteLine("TopOn: native banner " + placementId + " at " + left + "," + top + " " + width + "x" + height);
            onAdImpressed(placementId, pairsJson);
        }

        private void UnityEntryPoint_NativeBannerAd_clean(string placementId)
        {
            loaded.Remove(placementId);
        }
    }
}
