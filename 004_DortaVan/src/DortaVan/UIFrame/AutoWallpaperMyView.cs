/*
 * Holds the profile screen's four buttons: close, history, service agreement and privacy.
 * SetComponents fills them from slots 0 to 3 of the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWallpaperMyView 我的资料界面</para>
    /// </summary>
    public class AutoWallpaperMyView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  返回
        /// </summary>
        public Button hdm_CloseBtn_Button;

        /// <summary>
        ///  浏览历史
        /// </summary>
        public Button hdm_LoadHishory_Button;

        /// <summary>
        ///  服务协议
        /// </summary>
        public Button hdm_Serve_Button;

        /// <summary>
        ///  隐私声明
        /// </summary>
        public Button hdm_Privacy_Button;



        /// <summary>
        /// All four slots hold Buttons, so slot order alone decides which button goes to which
        /// field, though an element of the wrong type still throws on its cast. A null list skips
        /// every assignment.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_CloseBtn_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_LoadHishory_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_Serve_Button = (UnityEngine.UI.Button)list[2].componentList[0];
                hdm_Privacy_Button = (UnityEngine.UI.Button)list[3].componentList[0];
            }
        }
    }
}
