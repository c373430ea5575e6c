/*
 * Fills twelve public widget fields, Buttons, Texts and one Image, from the list returned by
 * HDMUI.UI.GetUIComponents(). Element order is the contract: field n in declaration order is read
 * from componentList[0] of element n, so elements 0 to 11 must exist in exactly this order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //激活地块
    public class AutoActivateInspectorView:UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public Image hdm_PriceIcon_Image;
        public Text hdm_Des_Text;
        public Button hdm_SureBtn_Button;
        public Text hdm_Price_Text;
        public Button hdm_SubBtn_Button;
        public Button hdm_AddBtn_Button;
        public Text hdm_MoonNum_Text;
        public Text hdm_Title_Text;
        public Text hdm_SureText_Text;
        public Text hdm_Time_Text;
        public Text hdm_AddText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // Skipping on null keeps whatever the fields already held rather than clearing them.
            if (uiComponentElements != null)
            {
                // Each explicit cast throws InvalidCastException if the element's first component
                // has another type, while a null component just leaves the field null. Inserting
                // or removing an element shifts every later field.
                hdm_CancelButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_PriceIcon_Image = (Image)uiComponentElements[1].componentList[0];
                hdm_Des_Text = (Text)uiComponentElements[2].componentList[0];
                hdm_SureBtn_Button = (Button)uiComponentElements[3].componentList[0];
                hdm_Price_Text = (Text)uiComponentElements[4].componentList[0];
                hdm_SubBtn_Button = (Button)uiComponentElements[5].componentList[0];
                hdm_AddBtn_Button = (Button)uiComponentElements[6].componentList[0];
                hdm_MoonNum_Text = (Text)uiComponentElements[7].componentList[0];
                hdm_Title_Text = (Text)uiComponentElements[8].componentList[0];
                hdm_SureText_Text = (Text)uiComponentElements[9].componentList[0];
                hdm_Time_Text = (Text)uiComponentElements[10].componentList[0];
                hdm_AddText_Text = (Text)uiComponentElements[11].componentList[0];
            }
        }
    }
}
