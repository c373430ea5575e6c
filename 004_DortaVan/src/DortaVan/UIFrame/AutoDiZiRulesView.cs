/*
 * Binds a single back button from element 0 of the HDMUI.UI.GetUIComponents list, unless the list
 * is null.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDiZiRulesView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list != null)
            {
                this.hdm_BackButton_Button = (Button)list[0].componentList[0];
            }
        }
    }
}
