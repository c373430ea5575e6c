/*
 * Holds the widgets of a password change form: phone, verification and password inputs, a verify
 * button, confirm and back buttons, and a background animator. SetComponents fills them from
 * HDMUI.UI.GetUIComponents by element index 0 to 6.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoFixPasswordView : UIFrameComponent
    {
        public InputField hdm_PhoneNumberInputField_InputField;
        public InputField hdm_VerifyInputField_InputField;
        public Button hdm_VerifyBtn_Button;
        public InputField hdm_PasswordInputField_InputField;
        public Button hdm_SureButton_Button;
        public Button hdm_BackButton_Button;
        public Animator hdm_BgImage_Animator;

        /// <summary>
        /// Three fields share the InputField type. An element swap among indices 0, 1 and 3
        /// therefore passes the casts and binds the wrong input without any error.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_PhoneNumberInputField_InputField = (InputField)elements[0].componentList[0];
                hdm_VerifyInputField_InputField = (InputField)elements[1].componentList[0];
                hdm_VerifyBtn_Button = (Button)elements[2].componentList[0];
                hdm_PasswordInputField_InputField = (InputField)elements[3].componentList[0];
                hdm_SureButton_Button = (Button)elements[4].componentList[0];
                hdm_BackButton_Button = (Button)elements[5].componentList[0];
                // Element 6 must hold an Animator at position 0.
                hdm_BgImage_Animator = (Animator)elements[6].componentList[0];
            }
        }

    }
}
