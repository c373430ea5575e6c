/*
 * Binds a back button and a confirm button from slot 0 of entries 0 and 1 of the list that
 * HDMUI.UI.GetUIComponents returns. Both fields are left as they were when that list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoLoginOutView : UIFrameComponent
    {
        /// <summary>
        /// hdm_BackButton
        /// </summary>
        public Button hdm_BackButton_Button;

        /// <summary>
        /// hdm_SureButton
        /// </summary>
        public Button hdm_SureButton_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                hdm_BackButton_Button = components[0].componentList[0] as Button;
                // The list needs two entries; a one-entry list throws here after the back button
                // has been bound.
                hdm_SureButton_Button = components[1].componentList[0] as Button;
            }
        }
    }
}
