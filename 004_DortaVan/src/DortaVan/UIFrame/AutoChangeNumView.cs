/*
 * Binds eight widgets: a root RectTransform, two plain input fields, one MyInputField, three
 * buttons and a toggle. SetComponents takes the first component of elements 0 to 7 of the list
 * from HDMUI.UI.GetUIComponents, one element per field, in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoChangeNumView : UIFrameComponent
    {
        public RectTransform hdm_ChangeNumView_RectTransform;
        public Button hdm_ReturnBtn_Button;
        public InputField hdm_NumInput_InputField;
        public InputField hdm_CodeInput_InputField;
        /// <summary>
        /// This field is typed MyInputField, not InputField, so element 4 must hold that component
        /// type or its cast throws.
        /// </summary>
        public MyInputField hdm_PasswordInput_MyInputField;
        public Button hdm_SureBtn_Button;
        public Button hdm_CodeBtn_Button;
        public Toggle hdm_EyeToggle_Toggle;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list skips all binding and leaves the eight fields unchanged.
            if(list != null)
            {
                this.hdm_ChangeNumView_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_ReturnBtn_Button = (Button)list[1].componentList[0];
                this.hdm_NumInput_InputField = (InputField)list[2].componentList[0];
                this.hdm_CodeInput_InputField = (InputField)list[3].componentList[0];
                this.hdm_PasswordInput_MyInputField = (MyInputField)list[4].componentList[0];
                this.hdm_SureBtn_Button = (Button)list[5].componentList[0];
                this.hdm_CodeBtn_Button = (Button)list[6].componentList[0];
                this.hdm_EyeToggle_Toggle = (Toggle)list[7].componentList[0];
            }
        }
    }
}
