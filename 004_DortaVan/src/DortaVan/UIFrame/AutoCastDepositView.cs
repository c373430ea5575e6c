/*
 * Binds three Buttons, an Image, two Texts and an InputField from elements 0 to 6 of the
 * HDMUI.UI.GetUIComponents() list, each from that element's first component, in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //卖出确认
    public class AutoCastDepositView:UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public Image hdm_Icon_Image;
        public Text hdm_Name_Text;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AllBtn_Button;
        public Text hdm_Des_Text;
        public Button hdm_SureBtn_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list assigns nothing. A list with fewer than seven elements throws after the
            // earlier fields have already been set.
            if (uiComponentElements != null)
            {
                hdm_CancelButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Icon_Image = (Image)uiComponentElements[1].componentList[0];
                hdm_Name_Text = (Text)uiComponentElements[2].componentList[0];
                // Index 3 must expose an InputField first; any other type throws
                // InvalidCastException.
                hdm_NumInput_InputField = (InputField)uiComponentElements[3].componentList[0];
                hdm_AllBtn_Button = (Button)uiComponentElements[4].componentList[0];
                hdm_Des_Text = (Text)uiComponentElements[5].componentList[0];
                hdm_SureBtn_Button = (Button)uiComponentElements[6].componentList[0];
            }
        }
    }
}
