/*
 * Binds a cancel button and a ScrollRect from slot 0 of entries 0 and 1 of the list that
 * HDMUI.UI.GetUIComponents returns. Both fields are left untouched when that list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMailView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CancelButton
        /// </summary>
        public Button hdm_CancelButton_Button;

        /// <summary>
        /// hdm_ScrollView
        /// </summary>
        public ScrollRect hdm_ScrollView_ScrollRect;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                hdm_CancelButton_Button = components[0].componentList[0] as Button;
                // A one-entry list throws here, after the cancel button is already bound.
                hdm_ScrollView_ScrollRect = components[1].componentList[0] as ScrollRect;
            }
        }
    }
}
