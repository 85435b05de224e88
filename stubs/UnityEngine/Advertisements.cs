// Stand-in for the Unity Ads service (UnityEngine.Advertisements), an ad service that is not
// rebuilt: no placement is ready until the host or a test marks it ready, and Show then reports
// the result that was set to the callback. Nothing is shown and nothing is paid.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static readonly HashSet<string> ready = new HashSet<string>();
        static ShowResult result = ShowResult.Failed;

        /// <summary>For the host or a test: mark a placement ready and set the result its next Show reports.</summary>
        public static void SetReady(string placementId, ShowResult nextResult) { ready.Add(placementId); result = nextResult; }

        internal static void Clear() { ready.Clear(); result = ShowResult.Failed; }

        public static bool IsReady(string placementId) => ready.Contains(placementId);

        public static void Show(string placementId, ShowOptions options)
        {
            var r = ready.Remove(placementId) ? result : ShowResult.Failed;
            options?.resultCallback?.Invoke(r);
        }
    }
}
