/*
 * Binds two Buttons and two InputFields from elements 0 to 3 of the HDMUI.UI.GetUIComponents()
 * list. The InputFields sit between the two Buttons, at indices 1 and 2, so the order in the list
 * must match.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //绑定支付宝
    public class AutoBindZFBView:UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public InputField hdm_NameInputField_InputField;
        public InputField hdm_ZFBInputField_InputField;
        public Button hdm_SureButton_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // No assignment happens for a null list, and a list with fewer than four elements
            // throws.
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_NameInputField_InputField = (InputField)uiComponentElements[1].componentList[0];
                hdm_ZFBInputField_InputField = (InputField)uiComponentElements[2].componentList[0];
                hdm_SureButton_Button = (Button)uiComponentElements[3].componentList[0];
            }
        }
    }
}
