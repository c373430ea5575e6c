/*
 * Binds a Button from element 0 and a Text from element 1 of the HDMUI.UI.GetUIComponents() list,
 * each from componentList[0], and assigns neither when the list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //铸币说明
    public class AutoCastDesView:UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public Text hdm_Des_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                hdm_CancelButton_Button = (Button)uiComponentElements[0].componentList[0];
                hdm_Des_Text = (Text)uiComponentElements[1].componentList[0];
            }
        }
    }
}
