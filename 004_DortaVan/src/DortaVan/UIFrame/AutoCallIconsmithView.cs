/*
 * Binds a Button, an Image and a Text from componentList[0] of elements 0, 1 and 2 in the
 * HDMUI.UI.GetUIComponents() list, and skips all assignments when that list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //召唤铁匠
    public class AutoCallIconsmithView:UIFrameComponent
    {
        public Button hdm_SureButton_Button;
        public Image hdm_Icon_Image;
        public Text hdm_Name_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                // Element 0 must hold a Button first, or the cast throws.
                hdm_SureButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Icon_Image = (Image)uiComponentElements[1].componentList[0];
                hdm_Name_Text = (Text)uiComponentElements[2].componentList[0];
            }
        }
    }
}
