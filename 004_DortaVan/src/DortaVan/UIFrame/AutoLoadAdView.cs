/*
 * Binds the one back button of a view from slot 0 of the first entry in the list that
 * HDMUI.UI.GetUIComponents returns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoLoadAdView : UIFrameComponent
    {
        /// <summary>
        /// hdm_BackButton
        /// </summary>
        public Button hdm_BackButton_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                // An empty but non-null list throws here, and the button field stays unchanged.
                hdm_BackButton_Button = components[0].componentList[0] as Button;
            }
        }
    }
}
