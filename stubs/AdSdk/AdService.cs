// Stand-in for the ad SDK that the game's AdSetManager drives. Nothing is shown: a rewarded video
// "plays" for PlaySeconds of game time on the engine's frame loop, then reports its end, the reward
// and its close through the callbacks it was given; it reports an error instead when the service was
// not started or the host told it to fail the next video (no ad filled).
using System;
using System.Collections;
using UnityEngine;

namespace AdSdk
{
    public class RewardCallbacks
    {
        public Action<string> onShow, onVideoEnd, onClose;
        public Action onVideoStart;
        public Action<string, int> onReward;
        public Action<string, string> onError;
    }

    public static class AdService
    {
        const float PlaySeconds = 3f;
        /// <summary>Host side: an error code that the next video reports instead of playing.</summary>
        public static string FailNext;
        public static string AppId { get; private set; }

        public static void Init(string appId, Action onSuccess, Action<string> onError)
        {
            AppId = string.IsNullOrEmpty(appId) ? null : appId;
            if (AppId == null) onError("empty app id");
            else onSuccess();
        }

        public static void ShowRewardVideo(string key, RewardCallbacks callbacks)
        {
            string error = AppId == null ? "-1" : FailNext;
            FailNext = null;
            if (error != null)
            {
                callbacks.onError(error, AppId == null ? "ad service not started" : "no ad filled");
                return;
            }
            var host = new GameObject("AdService");
            host.AddComponent<VideoPlayer>().StartCoroutine(Play(key, callbacks, host));
        }

        static IEnumerator Play(string key, RewardCallbacks callbacks, GameObject host)
        {
            Debug.Log($"[ad] rewarded video '{key}' playing");
            callbacks.onShow(key);
            callbacks.onVideoStart();
            yield return new WaitForSeconds(PlaySeconds);
            callbacks.onVideoEnd(key);
            callbacks.onReward(key, 1);
            callbacks.onClose(key);
            UnityEngine.Object.Destroy(host);
        }

        class VideoPlayer : MonoBehaviour { }
    }
}
