/*
 * Binds a popup that has a background, two buttons, a tip text, two input fields and a title text.
 * SetComponents maps elements 0 to 6 of the HDMUI.UI.GetUIComponents list onto these fields in
 * declaration order, using only the first component of each element.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoChangeQQWXPopUp : UIFrameComponent
    {
        public RectTransform hdm_BgImage_RectTransform;
        public Button hdm_BackButton_Button;
        public Button hdm_SureButton_Button;
        public Text hdm_TipText_Text;
        public InputField hdm_QQInputField_InputField;
        public InputField hdm_WXInputField_InputField;
        public Text hdm_TitleText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves every field as it was.
            if(list != null)
            {
                this.hdm_BgImage_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_BackButton_Button = (Button)list[1].componentList[0];
                this.hdm_SureButton_Button = (Button)list[2].componentList[0];
                // Element 3 is a Text that comes before both input fields, so shifting the list's
                // order by one would make the casts at elements 3 to 5 fail.
                this.hdm_TipText_Text = (Text)list[3].componentList[0];
                this.hdm_QQInputField_InputField = (InputField)list[4].componentList[0];
                this.hdm_WXInputField_InputField = (InputField)list[5].componentList[0];
                this.hdm_TitleText_Text = (Text)list[6].componentList[0];
            }
        }
    }
}
