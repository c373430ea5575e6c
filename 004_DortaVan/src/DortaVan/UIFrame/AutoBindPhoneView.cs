/*
 * Binds an Animator, three InputFields and four Buttons from the list returned by
 * HDMUI.UI.GetUIComponents(), reading componentList[0] of elements 0 to 7 in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //绑定手机号
    public class AutoBindPhoneView:UIFrameComponent
    {
        public Animator hdm_BgImage_Animator;
        public InputField hdm_PhoneInput_InputField;
        public InputField hdm_VerifyInputField_InputField;
        public InputField hdm_InviteInput_InputField;
        public Button hdm_VerifyBtn_Button;
        public Button hdm_BackButton_Button;
        public Button hdm_SureButton_Button;
        public Button hdm_SetBtn_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list skips all eight assignments.
            if (uiComponentElements != null)
            {
                // Element 0 must carry an Animator first. The explicit casts throw
                // InvalidCastException on a type mismatch, and any reordering of the source list
                // must be matched by these indices.
                hdm_BgImage_Animator = (Animator)uiComponentElements[0].componentList[0];
                hdm_PhoneInput_InputField = (InputField)uiComponentElements[1].componentList[0];
                hdm_VerifyInputField_InputField = (InputField)uiComponentElements[2].componentList[0];
                hdm_InviteInput_InputField = (InputField)uiComponentElements[3].componentList[0];
                hdm_VerifyBtn_Button = (Button)uiComponentElements[4].componentList[0];
                hdm_BackButton_Button = (Button)uiComponentElements[5].componentList[0];
                hdm_SureButton_Button = (Button)uiComponentElements[6].componentList[0];
                // Index 7 is the highest one read, so at least eight elements are required.
                hdm_SetBtn_Button = (Button)uiComponentElements[7].componentList[0];
            }
        }
    }
}
