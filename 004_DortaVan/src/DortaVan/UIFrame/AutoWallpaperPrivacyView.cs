/*
 * Holds the privacy statement screen's close button, scroll view and title Text, which
 * SetComponents fills from slots 0 to 2 of the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWallpaperPrivacyView 隐私声明</para>
    /// </summary>
    public class AutoWallpaperPrivacyView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_CloseBtn_Button;

        public ScrollRect hdm_ScrollView_ScrollRect;

        public Text hdm_Title_Text;



        /// <summary>
        /// A null list leaves the three fields unchanged, and a shorter list throws on indexing.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_CloseBtn_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)list[1].componentList[0];
                hdm_Title_Text = (UnityEngine.UI.Text)list[2].componentList[0];
            }
        }
    }
}
