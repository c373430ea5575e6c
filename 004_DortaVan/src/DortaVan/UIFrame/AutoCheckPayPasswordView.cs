/*
 * Binds a three-widget view with one MyInputField and two buttons, taken in that order from
 * elements 0 to 2 of the HDMUI.UI.GetUIComponents list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoCheckPayPasswordView : UIFrameComponent
    {
        public MyInputField hdm_PasswordInput_MyInputField;
        public Button hdm_SureButton_Button;
        public Button hdm_BackButton_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list != null)
            {
                // Element 0 must carry a MyInputField component, or this cast throws.
                this.hdm_PasswordInput_MyInputField = (MyInputField)list[0].componentList[0];
                this.hdm_SureButton_Button = (Button)list[1].componentList[0];
                this.hdm_BackButton_Button = (Button)list[2].componentList[0];
            }
        }
    }
}
