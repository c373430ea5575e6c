/*
 * Holds references to the start screen's login buttons, agreement toggle, agreement buttons and
 * one RectTransform, and fills them from a shared component list. SetComponents reads the list
 * HDMUI.UI returns and assigns each field by slot position, so the slot order in that list must
 * match the order used here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoStartView 启动界面</para>
    /// </summary>
    public class AutoStartView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  微信登录
        /// </summary>
        public Button hdm_WXLoginButton_Button;

        /// <summary>
        ///  手机号登录
        /// </summary>
        public Button hdm_PhoneLoginButton_Button;

        /// <summary>
        ///  enabled
        /// </summary>
        public Toggle hdm_IAgreeToggle_Toggle;

        /// <summary>
        ///  服务协议
        /// </summary>
        public Button hdm_AgreementButton_Button;

        /// <summary>
        ///  隐私协议
        /// </summary>
        public Button hdm_PrivacyAgreementButton_Button;

        public RectTransform hdm_SLTS_RectTransform;



        /// <summary>
        /// Each slot i of the list feeds one field, always from its componentList[0]. A list with
        /// fewer than six slots throws on indexing, and an element of the wrong type makes its cast
        /// throw.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves every field as it was.
            if(list!=null)
            {
                hdm_WXLoginButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_PhoneLoginButton_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_IAgreeToggle_Toggle = (UnityEngine.UI.Toggle)list[2].componentList[0];
                hdm_AgreementButton_Button = (UnityEngine.UI.Button)list[3].componentList[0];
                hdm_PrivacyAgreementButton_Button = (UnityEngine.UI.Button)list[4].componentList[0];
                hdm_SLTS_RectTransform = (UnityEngine.RectTransform)list[5].componentList[0];
            }
        }
    }
}
