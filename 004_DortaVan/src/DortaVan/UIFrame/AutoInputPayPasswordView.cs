/*
 * Holds a pay password input and confirm and back buttons, filled from elements 0 to 2 of
 * HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoInputPayPasswordView : UIFrameComponent
    {
        public MyInputField hdm_PasswordInput_MyInputField;
        public Button hdm_SureButton_Button;
        public Button hdm_BackButton_Button;

        /// <summary>
        /// Element 0 must hold a MyInputField, not a plain InputField. A null list leaves all
        /// fields unchanged.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_PasswordInput_MyInputField = (MyInputField)elements[0].componentList[0];
                hdm_SureButton_Button = (Button)elements[1].componentList[0];
                hdm_BackButton_Button = (Button)elements[2].componentList[0];
            }
        }

    }
}
