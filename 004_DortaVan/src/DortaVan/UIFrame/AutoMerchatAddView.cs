/*
 * Binds a cancel button, an input field, a text and two more buttons of one dialog from slot 0 of
 * entries 0 to 4 of the list that HDMUI.UI.GetUIComponents returns. All of them are skipped when
 * the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMerchatAddView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CancelButton
        /// </summary>
        public Button hdm_CancelButton_Button;

        /// <summary>
        /// hdm_InputField
        /// </summary>
        public InputField hdm_InputField_InputField;

        /// <summary>
        /// hdm_Des
        /// </summary>
        public Text hdm_Des_Text;

        /// <summary>
        /// hdm_AddBtn1
        /// </summary>
        public Button hdm_AddBtn1_Button;

        /// <summary>
        /// hdm_AddBtn2
        /// </summary>
        public Button hdm_AddBtn2_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                hdm_CancelButton_Button = components[0].componentList[0] as Button;
                // Entry 1 must hold an InputField. Any other component there leaves this field
                // null through as, while the remaining fields still bind.
                hdm_InputField_InputField = components[1].componentList[0] as InputField;
                hdm_Des_Text = components[2].componentList[0] as Text;
                hdm_AddBtn1_Button = components[3].componentList[0] as Button;
                hdm_AddBtn2_Button = components[4].componentList[0] as Button;
            }
        }
    }
}
