/*
 * Lazily builds the UI framework the first time UI is read. A new GameObject that survives scene
 * loads gets a UIFrameRuntime, whose Awake sets up the canvas layers, and then a
 * UIDisplayBehavior, which is cached and returned to every later caller.
 */
using UnityEngine;

namespace DortaVan.UIFrame
{
    public class HDMUI
    {
        static UIDisplayBehavior ui;
        #region UI框架入口
        public static UIDisplayBehavior UI
        {
            get
            {
                //第一步：自动创建UI框架
                if (ui == null)
                {
                    // If a step throws before ui is assigned, this access returns null and the
                    // next access builds another group.
                    try
                    {
                        GameObject UIFrameGroup = new GameObject("UIFrameWork");
                        UIFrameGroup.AddComponent<UIFrameRuntime>();
                        UIFrameGroup.hideFlags = HideFlags.HideInInspector;
                        UnityEngine.Object.DontDestroyOnLoad(UIFrameGroup);
                        ui = UIFrameGroup.gameObject.AddComponent<UIDisplayBehavior>();
                        UIFrame.Log("UI框架初始化完成！", "自动初始化", LogSystem.UIModle);
                    }
                    catch (System.Exception e)
                    {
                        UIFrame.LogError("UI框架初始化失败！", e, LogSystem.UIModle);
                    }

                }
                //第二步：框架初始化
                return ui;
            }


        }
        #endregion

    }

}
