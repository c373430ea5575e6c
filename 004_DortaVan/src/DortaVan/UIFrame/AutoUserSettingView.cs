/*
 * Holds references to the settings screen: a root RectTransform, photo and set buttons, a scroll
 * view with its content RectTransform, and three category toggles. SetComponents fills them by
 * slot, in declaration order, from the list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoUserSettingView 设置界面</para>
    /// </summary>
    public class AutoUserSettingView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public RectTransform hdm_UserSettingView_RectTransform;

        /// <summary>
        ///  拍照 btn
        /// </summary>
        public Button hdm_TakeBtn_Button;

        public ScrollRect hdm_Svc_list_ScrollRect;

        public RectTransform hdm_Content_RectTransform;

        public Button hdm_SetBtn_Button;

        /// <summary>
        ///  美术素材类项目
        /// </summary>
        public Toggle hdm_Toggle1_Toggle;

        /// <summary>
        ///  编程序素材类项目
        /// </summary>
        public Toggle hdm_Toggle2_Toggle;

        /// <summary>
        ///  其他
        /// </summary>
        public Toggle hdm_Toggle3_Toggle;



        /// <summary>
        /// Reads eight slots, 0 to 7, each from its componentList[0]. Too few slots or an element
        /// of the wrong type throws.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list means no field changes.
            if(list!=null)
            {
                hdm_UserSettingView_RectTransform = (UnityEngine.RectTransform)list[0].componentList[0];
                hdm_TakeBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_Svc_list_ScrollRect = (UnityEngine.UI.ScrollRect)list[2].componentList[0];
                // Slot 3 is a RectTransform separate from the one in slot 0. Both would cast
                // without error if swapped, so their order must be kept.
                hdm_Content_RectTransform = (UnityEngine.RectTransform)list[3].componentList[0];
                hdm_SetBtn_Button = (UnityEngine.UI.Button)list[4].componentList[0];
                hdm_Toggle1_Toggle = (UnityEngine.UI.Toggle)list[5].componentList[0];
                hdm_Toggle2_Toggle = (UnityEngine.UI.Toggle)list[6].componentList[0];
                hdm_Toggle3_Toggle = (UnityEngine.UI.Toggle)list[7].componentList[0];
            }
        }
    }
}
