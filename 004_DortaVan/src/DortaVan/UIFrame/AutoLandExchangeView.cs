/*
 * Binds nine widgets of one dialog: four buttons, two images, two texts and one input field. Each
 * comes from slot 0 of entries 0 to 8 of the list that HDMUI.UI.GetUIComponents returns, in
 * declaration order. The fields keep their earlier values, null if never set, until SetComponents
 * runs with a non-null list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoLandExchangeView : UIFrameComponent
    {
        /// <summary>
        /// hdm_CancelButton
        /// </summary>
        public Button hdm_CancelButton_Button;

        /// <summary>
        /// hdm_IconBg
        /// </summary>
        public Button hdm_IconBg_Button;

        /// <summary>
        /// hdm_IconImage
        /// </summary>
        public Image hdm_IconImage_Image;

        /// <summary>
        /// hdm_Icon
        /// </summary>
        public Image hdm_Icon_Image;

        /// <summary>
        /// hdm_Name
        /// </summary>
        public Text hdm_Name_Text;

        /// <summary>
        /// hdm_LeftInput
        /// </summary>
        public InputField hdm_LeftInput_InputField;

        /// <summary>
        /// hdm_AllBtn
        /// </summary>
        public Button hdm_AllBtn_Button;

        /// <summary>
        /// hdm_SureBtn
        /// </summary>
        public Button hdm_SureBtn_Button;

        /// <summary>
        /// hdm_RightGet
        /// </summary>
        public Text hdm_RightGet_Text;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list skips every assignment. A list with fewer than nine entries throws at
		    // the first missing index, after the fields before that index are already bound.
		    if (components != null)
		    {
                hdm_CancelButton_Button = components[0].componentList[0] as Button;
                hdm_IconBg_Button = components[1].componentList[0] as Button;
                hdm_IconImage_Image = components[2].componentList[0] as Image;
                hdm_Icon_Image = components[3].componentList[0] as Image;
                hdm_Name_Text = components[4].componentList[0] as Text;
                // Entry 5 must hold an InputField; any other type there makes as return null while
                // the remaining fields still bind.
                hdm_LeftInput_InputField = components[5].componentList[0] as InputField;
                hdm_AllBtn_Button = components[6].componentList[0] as Button;
                hdm_SureBtn_Button = components[7].componentList[0] as Button;
                hdm_RightGet_Text = components[8].componentList[0] as Text;
            }
        }
    }
}
