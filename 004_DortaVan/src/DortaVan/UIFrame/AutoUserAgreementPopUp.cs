/*
 * Holds the user agreement popup's back button, which SetComponents takes from slot 0 of the
 * component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoUserAgreementPopUp 用户协议</para>
    /// </summary>
    public class AutoUserAgreementPopUp : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_BackButton_Button;



        /// <summary>
        /// If the list is null, the button reference stays unchanged.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
            }
        }
    }
}
