/*
 * Binds a close button, a text and two further buttons of one dialog from slot 0 of entries 0 to 3
 * of the list that HDMUI.UI.GetUIComponents returns.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMerchatCancelView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CloseBtn
        /// </summary>
        public Button hdm_CloseBtn_Button;

        /// <summary>
        /// hdm_Des
        /// </summary>
        public Text hdm_Des_Text;

        /// <summary>
        /// hdm_CancelBtn
        /// </summary>
        public Button hdm_CancelBtn_Button;

        /// <summary>
        /// hdm_SureBtn
        /// </summary>
        public Button hdm_SureBtn_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list skips the binding. A list with fewer than four entries throws at the
		    // first missing index, after the earlier fields are already set.
		    if (components != null)
		    {
                hdm_CloseBtn_Button = components[0].componentList[0] as Button;
                hdm_Des_Text = components[1].componentList[0] as Text;
                hdm_CancelBtn_Button = components[2].componentList[0] as Button;
                hdm_SureBtn_Button = components[3].componentList[0] as Button;
            }
        }
    }
}
