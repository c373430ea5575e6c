/*
 * Binds the widgets of a popup with one input field, two buttons, a title text and a background.
 * SetComponents reads the shared component list from HDMUI.UI.GetUIComponents and copies the first
 * component of elements 0 to 4, in order, into the public fields. The order of the list must
 * therefore match the order of the assignments.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoChangeNamePopUp : UIFrameComponent
    {
        public RectTransform hdm_BgImage_RectTransform;
        public Button hdm_BackButton_Button;
        public Button hdm_SureButton_Button;
        public InputField hdm_NameInputField_InputField;
        public Text hdm_TitleText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // If no list comes back, every field keeps the value it held before the call.
            if(list != null)
            {
                this.hdm_BgImage_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_BackButton_Button = (Button)list[1].componentList[0];
                this.hdm_SureButton_Button = (Button)list[2].componentList[0];
                this.hdm_NameInputField_InputField = (InputField)list[3].componentList[0];
                this.hdm_TitleText_Text = (Text)list[4].componentList[0];
            }
        }
    }
}
