/*
 * Holds a back button, a confirm button and a text input for one view, assigned from elements 0 to
 * 2 of HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoFeedbackView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public Button hdm_SureButton_Button;
        public InputField hdm_InputField_InputField;

        /// <summary>
        /// Only position 0 of each element is read. A null list leaves all three fields untouched.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackButton_Button = (Button)elements[0].componentList[0];
                hdm_SureButton_Button = (Button)elements[1].componentList[0];
                hdm_InputField_InputField = (InputField)elements[2].componentList[0];
            }
        }

    }
}
