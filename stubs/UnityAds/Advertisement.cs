// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements): Initialize succeeds at once, a
// placement loads at once once initialized, and a loaded ad, when shown, reports its start and
// then that it was watched to the end. The network refills a shown placement at once.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum UnityAdsInitializationError
    {
        UNKNOWN
    }

    public enum UnityAdsLoadError
    {
        INITIALIZE_FAILED
    }

    public enum UnityAdsShowError
    {
        NOT_READY
    }

    public enum UnityAdsShowCompletionState
    {
        SKIPPED,
        COMPLETED
    }

    public interface IUnityAdsInitializationListener
    {
        void OnInitializationComplete();
        void OnInitializationFailed(UnityAdsInitializationError error, string message);
    }

    public interface IUnityAdsLoadListener
    {
        void OnUnityAdsAdLoaded(string placementId);
        void OnUnityAdsFailedToLoad(string placementId, UnityAdsLoadError error, string message);
    }

    public interface IUnityAdsShowListener
    {
        void OnUnityAdsShowFailure(string placementId, UnityAdsShowError error, string message);
        void OnUnityAdsShowStart(string placementId);
        void OnUnityAdsShowClick(string placementId);
        void OnUnityAdsShowComplete(string placementId, UnityAdsShowCompletionState showCompletionState);
    }

    public static class Advertisement
    {
        private static readonly HashSet<string> loaded = new HashSet<string>();

        public static bool isInitialized { get; private set; }

        public static bool isShowing { get; private set; }

        /// <summary>A fresh start of the player: the SDK is not initialized and holds no ad.</summary>
        internal static void Reset()
        {
            isInitialized = false;
            isShowing = false;
            loaded.Clear();
        }

        public static void Initialize(string gameId, bool testMode, IUnityAdsInitializationListener listener)
        {
            isInitialized = true;
            Console.WriteLine("Unity Ads: initialized for " + gameId);
            listener?.OnInitializationComplete();
        }

        public static void Load(string placementId, IUnityAdsLoadListener listener)
        {
            if (!isInitialized)
            {
                listener?.OnUnityAdsFailedToLoad(placementId, UnityAdsLoadError.INITIALIZE_FAILED, "Unity Ads is not initialized");
                return;
            }
            loaded.Add(placementId);
            listener?.OnUnityAdsAdLoaded(placementId);
        }

        public static void Show(string placementId, IUnityAdsShowListener listener)
        {
            if (!loaded.Contains(placementId))
            {
                listener?.OnUnityAdsShowFailure(placementId, UnityAdsShowError.NOT_READY, placementId + " is not loaded");
                return;
            }
            Console.WriteLine("Unity Ads: " + placementId + " plays to its end");
            isShowing = true;
            listener?.OnUnityAdsShowStart(placementId);
            isShowing = false;
            listener?.OnUnityAdsShowComplete(placementId, UnityAdsShowCompletionState.COMPLETED);
        }
    }
}
