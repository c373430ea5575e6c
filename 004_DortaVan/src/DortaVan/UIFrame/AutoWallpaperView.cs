/*
 * Holds the wallpaper list screen's list, my and collection buttons, its scroll view and a
 * background RectTransform. SetComponents fills them in declaration order from the component list
 * HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWallpaperView 壁纸列表界面</para>
    /// </summary>
    public class AutoWallpaperView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_ListBtn_Button;

        /// <summary>
        ///  个人列表按钮——我的列表
        /// </summary>
        public Button hdm_MyBtn_Button;

        public ScrollRect hdm_ScrollView_ScrollRect;

        public Button hdm_MyCollectBtn_Button;

        /// <summary>
        ///  个人中心壁纸列表背景大框
        /// </summary>
        public RectTransform hdm_ListBg_RectTransform;



        /// <summary>
        /// Reads five slots, 0 to 4, each from its componentList[0]. A null list leaves the fields
        /// as they were, and fewer slots throw on indexing.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_ListBtn_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_MyBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)list[2].componentList[0];
                hdm_MyCollectBtn_Button = (UnityEngine.UI.Button)list[3].componentList[0];
                // The RectTransform comes last, at slot 4.
                hdm_ListBg_RectTransform = (UnityEngine.RectTransform)list[4].componentList[0];
            }
        }
    }
}
