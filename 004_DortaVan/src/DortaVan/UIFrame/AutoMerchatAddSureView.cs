/*
 * Binds two buttons and three texts of one dialog from slot 0 of entries 0 to 4 of the list that
 * HDMUI.UI.GetUIComponents returns, in declaration order. The fields keep their old values when
 * that list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMerchatAddSureView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CancelButton
        /// </summary>
        public Button hdm_CancelButton_Button;

        /// <summary>
        /// hdm_ID
        /// </summary>
        public Text hdm_ID_Text;

        /// <summary>
        /// hdm_Name
        /// </summary>
        public Text hdm_Name_Text;

        /// <summary>
        /// hdm_Cost
        /// </summary>
        public Text hdm_Cost_Text;

        /// <summary>
        /// hdm_SureBtn
        /// </summary>
        public Button hdm_SureBtn_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A non-null list needs at least five entries. With three entries, the first three
		    // fields bind and then components[3] throws.
		    if (components != null)
		    {
                hdm_CancelButton_Button = components[0].componentList[0] as Button;
                hdm_ID_Text = components[1].componentList[0] as Text;
                hdm_Name_Text = components[2].componentList[0] as Text;
                hdm_Cost_Text = components[3].componentList[0] as Text;
                hdm_SureBtn_Button = components[4].componentList[0] as Button;
            }
        }
    }
}
