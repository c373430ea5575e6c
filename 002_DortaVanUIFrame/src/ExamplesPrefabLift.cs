/*
 * Overrides the IUIDisplayLife lifecycle callbacks for one UI, and each one only writes a fixed
 * Chinese log line through Debug.Log, so the console shows when destroy, display, foreground, hide
 * and message events reach this UI.
 */
using UnityEngine;

namespace DortaVan.UIFrame
{
    //在这个类型 脚本中 存放此UI的 声明周期
    public class ExamplesPrefabLift : IUIDisplayLife
    {
        public override void OnDestroyUI()
        {
            //UI销毁时执行
            Debug.Log("UI销毁时执行");
        }

        public override void OnDisplay()
        {
            //UI显示时执行
            Debug.Log("UI显示时执行");
        }

        public override void OnFrontDesk()
        {
            //UI前台时执行
            Debug.Log("UI前台时执行");
        }

        public override void OnHide()
        {
            //UI隐藏时执行
            Debug.Log("UI隐藏时执行");
        }

        public override void OnMessage(UIFrameMessageStruct message)
        {
            //UI收到消息时执行
            Debug.Log("UI收到消息时执行");
        }
    }

}
