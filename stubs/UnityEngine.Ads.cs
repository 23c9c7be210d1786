// A plain stand-in for Unity's ad services (UnityEngine.Monetization, UnityEngine.Advertisements):
// after Initialize a placement is ready, a rewarded video plays to its end and a banner shows; each is printed.
using System;

namespace UnityEngine.Monetization
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowAdCallbacks
    {
        public Action<ShowResult> finishCallback;
    }

    public class PlacementContent
    {
        internal string placementId;
    }

    public class ShowAdPlacementContent : PlacementContent
    {
        /// <summary>
        /// Prints and reports Finished at once, within the call; Unity plays the ad asynchronously
        /// and can report Skipped or Failed.
        /// </summary>
        public void Show(ShowAdCallbacks callbacks)
        {
            Debug.Log("ad " + placementId + " played");
            callbacks.finishCallback?.Invoke(ShowResult.Finished);
        }
    }

    public static class Monetization
    {
        internal static bool ready;

        public static bool isSupported => true;

        public static void Initialize(string gameId, bool testMode) => ready = true;

        public static bool IsReady(string placementId) => ready;

        public static PlacementContent GetPlacementContent(string placementId) => new ShowAdPlacementContent { placementId = placementId };
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        internal static bool ready;

        public static void Initialize(string gameId, bool testMode) => ready = true;

        public static bool IsReady(string placementId) => ready;

        public static class Banner
        {
            public static void Show(string placementId) => Debug.Log("banner " + placementId + " shown");
        }
    }
}
