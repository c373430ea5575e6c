/*
 * Binds ten widget fields, two Texts, five Buttons and three RectTransforms, from componentList[0]
 * of elements 0 to 9 in the list returned by HDMUI.UI.GetUIComponents(), matching declaration
 * order to element index.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //铸币屋
    public class AutoCastingHouseView:UIFrameComponent
    {
        public Text hdm_SilverNum_Text;
        public Text hdm_GoldNum_Text;
        public Button hdm_GoldDetailButton_Button;
        public Button hdm_BackButton_Button;
        public Button hdm_DescButton_Button;
        public Button hdm_DepositBtn_Button;
        public Button hdm_GetBtn_Button;
        public RectTransform hdm_Bg1_RectTransform;
        public RectTransform hdm_Bg2_RectTransform;
        public RectTransform hdm_Bg3_RectTransform;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves all ten fields as they were. A shorter non-null list throws
            // partway, keeping the assignments already made.
            if (uiComponentElements != null)
            {
                // The two Texts come first, at indices 0 and 1, ahead of every Button.
                hdm_SilverNum_Text = (Text)uiComponentElements[0].componentList[0];
                hdm_GoldNum_Text = (Text)uiComponentElements[1].componentList[0];
                hdm_GoldDetailButton_Button = (Button)uiComponentElements[2].componentList[0];
                hdm_BackButton_Button = (Button)uiComponentElements[3].componentList[0];
                hdm_DescButton_Button = (Button)uiComponentElements[4].componentList[0];
                hdm_DepositBtn_Button = (Button)uiComponentElements[5].componentList[0];
                hdm_GetBtn_Button = (Button)uiComponentElements[6].componentList[0];
                // The three RectTransforms close the list at indices 7, 8 and 9, so the list needs
                // at least ten elements.
                hdm_Bg1_RectTransform = (RectTransform)uiComponentElements[7].componentList[0];
                hdm_Bg2_RectTransform = (RectTransform)uiComponentElements[8].componentList[0];
                hdm_Bg3_RectTransform = (RectTransform)uiComponentElements[9].componentList[0];
            }
        }
    }
}
