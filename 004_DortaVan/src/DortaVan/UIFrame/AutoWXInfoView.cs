/*
 * Holds references to the account info screen's back button, two bind-state Texts and two bind
 * buttons, which SetComponents fills by slot from the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWXInfoView 微信账户资料</para>
    /// </summary>
    public class AutoWXInfoView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  返回btn
        /// </summary>
        public Button hdm_BackButton_Button;

        /// <summary>
        ///  微信
        /// </summary>
        public Text hdm_WXBindStateText_Text;

        /// <summary>
        ///  支付宝
        /// </summary>
        public Text hdm_ZFBBindStateText_Text;

        /// <summary>
        ///  绑定：支付宝btn
        /// </summary>
        public Button hdm_BindZFBButton_Button;

        /// <summary>
        ///  绑定：微信btn
        /// </summary>
        public Button hdm_BindWXButton_Button;



        /// <summary>
        /// Five slots, 0 to 4, are read, and a null list leaves every field as it was.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_WXBindStateText_Text = (UnityEngine.UI.Text)list[1].componentList[0];
                hdm_ZFBBindStateText_Text = (UnityEngine.UI.Text)list[2].componentList[0];
                // Slot 3 is the ZFB bind button and slot 4 the WX one, the reverse of the Text
                // order in slots 1 and 2. Since both are Buttons, swapping them would not throw.
                hdm_BindZFBButton_Button = (UnityEngine.UI.Button)list[3].componentList[0];
                hdm_BindWXButton_Button = (UnityEngine.UI.Button)list[4].componentList[0];
            }
        }
    }
}
