/*
 * Binds a single Text field from componentList[0] of element 0 in the HDMUI.UI.GetUIComponents()
 * list, and leaves it untouched when that list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //进入场景提示
    public class AutoAutoConnectTip:UIFrameComponent
    {
        public Text hdm_TipText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                hdm_TipText_Text = (Text)uiComponentElements[0].componentList[0];
            }
        }
    }
}
