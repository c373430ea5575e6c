/*
 * Binds two Buttons and a Text from elements 0, 1 and 2 of the HDMUI.UI.GetUIComponents() list by
 * position. A null list assigns nothing, and a list with fewer than three elements throws.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //添加社群
    public class AutoAddCommunityView:UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public Button hdm_QQCopyButton1_Button;
        public Text hdm_QQText1_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_QQCopyButton1_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_QQText1_Text = (Text)uiComponentElements[2].componentList[0];
            }
        }
    }
}
