/*
 * Holds the wallpaper detail screen's close, collect and save buttons, the collect button's Image
 * and the main icon Image. SetComponents fills them from the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWallpaperBigView 壁纸大图界面</para>
    /// </summary>
    public class AutoWallpaperBigView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  返回
        /// </summary>
        public Button hdm_CloseBtn_Button;

        public Button hdm_CollectBtn_Button;

        public Image hdm_CollectBtn_Image;

        public Button hdm_SaveBtn_Button;

        public Image hdm_Icon_Image;



        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_CloseBtn_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_CollectBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                // Slot 1 supplies two components: its componentList[0] is the collect Button and
                // its componentList[1] is the Image, so that slot needs at least two entries.
                hdm_CollectBtn_Image = (UnityEngine.UI.Image)list[1].componentList[1];
                hdm_SaveBtn_Button = (UnityEngine.UI.Button)list[2].componentList[0];
                hdm_Icon_Image = (UnityEngine.UI.Image)list[3].componentList[0];
            }
        }
    }
}
