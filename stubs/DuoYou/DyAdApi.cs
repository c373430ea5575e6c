// Stand-in for the DuoYou ad-task wall SDK, the Java class com.duoyou.task.openapi.DyAdApi that the
// game reaches through the engine's Android bridge: getDyAdApi gives the api object, init keeps the
// media settings, jumpAdList and jumpMine "open" the task wall or its withdraw page for a user
// (logged, and kept in Opened). Install() registers it with the bridge.
using System.Collections.Generic;
using UnityEngine;

namespace DuoYou
{
    public static class DyAdApi
    {
        public const string ClassName = "com.duoyou.task.openapi.DyAdApi";
        public static string MediaId { get; private set; }
        public static readonly List<string> Opened = new List<string>();

        public static void Install() => AndroidJavaObject.Classes[ClassName] = Handle;

        static object Handle(string method, object[] args)
        {
            switch (method)
            {
                case "getDyAdApi":
                    return new AndroidJavaObject(ClassName);
                case "init":
                    MediaId = (string)args[1];
                    Debug.Log($"[DuoYou] init media {MediaId}, channel {args[3]}");
                    return null;
                case "jumpAdList":
                case "jumpMine":
                    if (MediaId == null) { Debug.LogError("[DuoYou] not initialised"); return null; }
                    Opened.Add($"{method}:{args[1]}");
                    Debug.Log($"[DuoYou] {(method == "jumpAdList" ? "task wall" : "withdraw page")} opened for user {args[1]}");
                    return null;
            }
            return null;
        }
    }
}
