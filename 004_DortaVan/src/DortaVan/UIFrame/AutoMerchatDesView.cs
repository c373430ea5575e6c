/*
 * Binds a cancel button and a text of one dialog from slot 0 of entries 0 and 1 of the list that
 * HDMUI.UI.GetUIComponents returns. Nothing is bound when that list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMerchatDesView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CancelButton
        /// </summary>
        public Button hdm_CancelButton_Button;

        /// <summary>
        /// hdm_Des
        /// </summary>
        public Text hdm_Des_Text;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                hdm_CancelButton_Button = components[0].componentList[0] as Button;
                hdm_Des_Text = components[1].componentList[0] as Text;
            }
        }
    }
}
