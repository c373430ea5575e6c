/*
 * Binds eleven widget fields from elements 0 to 10 of the list returned by
 * HDMUI.UI.GetUIComponents(), each through componentList[0] in declaration order: Buttons, an
 * Image, Texts, an InputField and a RectTransform.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //购买确认
    public class AutoBuyInfoView:UIFrameComponent
    {
        public Button hdm_CloseBtn_Button;
        public Image hdm_Icon_Image;
        public Text hdm_Name_Text;
        public Button hdm_SubBtn_Button;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AddBtn_Button;
        public Button hdm_MaxBtn_Button;
        public Text hdm_Single_Text;
        public Text hdm_Sum_Text;
        public Button hdm_SureBtn_Button;
        public RectTransform hdm_Down_RectTransform;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // The whole block is skipped on a null list. A non-null list needs at least eleven
            // elements, and a cast to the wrong type throws InvalidCastException.
            if (uiComponentElements != null)
            {
                hdm_CloseBtn_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Icon_Image = (Image)uiComponentElements[1].componentList[0];
                hdm_Name_Text = (Text)uiComponentElements[2].componentList[0];
                hdm_SubBtn_Button = (Button)uiComponentElements[3].componentList[0];
                // The InputField at index 4 sits between the Buttons at 3 and 5, so the list order
                // must keep it there.
                hdm_NumInput_InputField = (InputField)uiComponentElements[4].componentList[0];
                hdm_AddBtn_Button = (Button)uiComponentElements[5].componentList[0];
                hdm_MaxBtn_Button = (Button)uiComponentElements[6].componentList[0];
                hdm_Single_Text = (Text)uiComponentElements[7].componentList[0];
                hdm_Sum_Text = (Text)uiComponentElements[8].componentList[0];
                hdm_SureBtn_Button = (Button)uiComponentElements[9].componentList[0];
                hdm_Down_RectTransform = (RectTransform)uiComponentElements[10].componentList[0];
            }
        }
    }
}
