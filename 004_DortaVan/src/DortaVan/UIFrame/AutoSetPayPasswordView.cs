using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the pay password view. The three input fields use the project's own MyInputField type,
    /// not Unity's InputField.
    /// </summary>
    public class AutoSetPayPasswordView : UIFrameComponent
    {
        public global::MyInputField hdm_PhoneNumberInputField_MyInputField;// "PhoneNumberInputField"
        public global::MyInputField hdm_VerifyInputField_MyInputField;// "VerifyInputField"
        public global::MyInputField hdm_PasswordInputField_MyInputField;// "PasswordInputField"
        public UnityEngine.UI.Button hdm_VerifyBtn_Button;// "VerifyBtn"
        public UnityEngine.UI.Button hdm_SureButton_Button;// "SureButton"
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Toggle hdm_PasswordToggle_Toggle;// "PasswordToggle"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // On a null list nothing is assigned and every field keeps its prior value.
            if (uiComponentElements != null)
            {
                // Slots 0 to 2 must hold MyInputField components. Any other type there makes the
                // cast throw.
                hdm_PhoneNumberInputField_MyInputField = (global::MyInputField)uiComponentElements[0].componentList[0]; //"PhoneNumberInputField"cs
                hdm_VerifyInputField_MyInputField = (global::MyInputField)uiComponentElements[1].componentList[0]; //"VerifyInputField"cs
                hdm_PasswordInputField_MyInputField = (global::MyInputField)uiComponentElements[2].componentList[0]; //"PasswordInputField"cs
                hdm_VerifyBtn_Button = (UnityEngine.UI.Button)uiComponentElements[3].componentList[0]; //"VerifyBtn"cs
                hdm_SureButton_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"SureButton"cs
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[5].componentList[0]; //"BackButton"cs
                // The toggle is the last slot, index 6, so the list needs at least seven elements
                // or indexing throws.
                hdm_PasswordToggle_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[6].componentList[0]; //"PasswordToggle"cs
            }
        }
    }
}
