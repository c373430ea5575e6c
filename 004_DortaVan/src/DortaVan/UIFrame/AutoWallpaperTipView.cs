/*
 * Holds the wallpaper tip dialog's description Text and four buttons: confirm, cancel and two
 * numbered ones. SetComponents fills them from slots 0 to 4 of the component list HDMUI.UI
 * returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWallpaperTipView</para>
    /// </summary>
    public class AutoWallpaperTipView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Text hdm_Des_Text;

        public Button hdm_SureBtn_Button;

        public Button hdm_CancelBtn_Button;

        public Button hdm_Btn1_Button;

        public Button hdm_Btn2_Button;



        /// <summary>
        /// Slot 0 is the Text, and slots 1 to 4 are Buttons told apart only by position. A null
        /// list skips every assignment.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_Des_Text = (UnityEngine.UI.Text)list[0].componentList[0];
                hdm_SureBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_CancelBtn_Button = (UnityEngine.UI.Button)list[2].componentList[0];
                hdm_Btn1_Button = (UnityEngine.UI.Button)list[3].componentList[0];
                hdm_Btn2_Button = (UnityEngine.UI.Button)list[4].componentList[0];
            }
        }
    }
}
