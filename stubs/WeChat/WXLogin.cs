// Stand-in for WeChat sign-in as the app's Android activity offers it through the engine's Android
// bridge: com.unity3d.player.UnityPlayer's currentActivity takes RegisterApp(appId) and Login().
// Login, as the device would after the player's choice in WeChat, answers on the next frame by
// sending WXLoginCallBack to the object WXLoginObject: a new auth code, or Answer when set (e.g.
// "用户取消"), or "其他错误" when no app was registered. Install() registers it with the bridge.
using System.Collections.Generic;
using UnityEngine;

namespace WeChat
{
    public static class WXLogin
    {
        public const string UnityPlayer = "com.unity3d.player.UnityPlayer";
        public const string Activity = "com.unity3d.player.UnityPlayerActivity";
        public static string AppId { get; private set; }
        /// <summary>The player's answer in WeChat; null signs in and gives a new code.</summary>
        public static string Answer;
        public static readonly List<string> Codes = new List<string>();

        public static void Install()
        {
            AndroidJavaObject.Classes[UnityPlayer] = (method, args) => method == "get:currentActivity" ? new AndroidJavaObject(Activity) : null;
            AndroidJavaObject.Classes[Activity] = Handle;
        }

        static object Handle(string method, object[] args)
        {
            if (method == "RegisterApp")
            {
                AppId = (string)args[0];
                Debug.Log($"[WeChat] app {AppId} registered");
                return null;
            }
            if (method != "Login") return null;
            string reply = AppId == null ? "其他错误" : Answer;
            if (reply == null)
            {
                reply = "wx" + System.Guid.NewGuid().ToString("N").Substring(0, 16);
                Codes.Add(reply);
            }
            Debug.Log($"[WeChat] sign-in answers {reply}");
            EngineLoop.Post(() => GameObject.Find("WXLoginObject")?.SendMessage("WXLoginCallBack", reply));
            return null;
        }
    }
}
