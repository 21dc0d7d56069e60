// Stand-in for the rewarded-video ad API (namespace UnityEngine.Advertisements) that Lootbox.freelootbox calls.
// No ad is fetched or played: one placement, "rewardedVideo", is ready, and Show reports on the next
// frame what the viewer did, which the host or a test chooses through Ready and NextResult.
using System;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Finished, Skipped, Failed }

    public class ShowOptions
    {
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        const string Placement = "rewardedVideo";

        // Host side: false means no ad is ready; NextResult is what every following Show reports.
        public static bool Ready = true;
        public static ShowResult NextResult = ShowResult.Finished;

        public static void Reset()
        {
            Ready = true;
            NextResult = ShowResult.Finished;
        }

        public static bool IsReady(string placementId)
        {
            return Ready && placementId == Placement;
        }

        public static void Show(string placementId, ShowOptions options)
        {
            Debug.Log("Advertisement.Show: " + placementId);
            ShowResult result = IsReady(placementId) ? NextResult : ShowResult.Failed;
            if (options != null && options.resultCallback != null)
            {
                Action<ShowResult> callback = options.resultCallback;
                Engine.NextFrame(() => callback(result));
            }
        }
    }
}
