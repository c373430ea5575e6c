/*
 * Holds the about-us panel's four buttons and fills them in SetComponents by position: entries 0
 * to 3 of the UI component list each give their first component, and a null list leaves the fields
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    //关于我们
    public class AutoAboutUsView:UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public Button hdm_YHXYButton_Button;
        public Button hdm_YSZCButton_Button;
        public Button hdm_GRXXQDButton_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                // Each cast throws if that entry's first component is not a Button.
                hdm_BackButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_YHXYButton_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_YSZCButton_Button = (Button)uiComponentElements[2].componentList[0];
                hdm_GRXXQDButton_Button = (Button)uiComponentElements[3].componentList[0];
            }
        }
    }
}
