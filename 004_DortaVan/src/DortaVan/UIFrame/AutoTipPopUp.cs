/*
 * Holds the tip popup's root RectTransform, its confirm and back buttons and its message Text.
 * SetComponents fills them by slot from the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoTipPopUp 弹出层</para>
    /// </summary>
    public class AutoTipPopUp : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public RectTransform hdm_TipPopUp_RectTransform;

        public Button hdm_SureBtn_Button;

        /// <summary>
        ///  提示信息
        /// </summary>
        public Text hdm_Text_Text;

        public Button hdm_BackBtn_Button;



        /// <summary>
        /// Four slots are read in declaration order, each from its componentList[0]. A null list
        /// skips every assignment.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_TipPopUp_RectTransform = (UnityEngine.RectTransform)list[0].componentList[0];
                hdm_SureBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                // The message Text is slot 2, between the two buttons.
                hdm_Text_Text = (UnityEngine.UI.Text)list[2].componentList[0];
                hdm_BackBtn_Button = (UnityEngine.UI.Button)list[3].componentList[0];
            }
        }
    }
}
