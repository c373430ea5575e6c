/*
 * Binds twelve fields of one view: three input fields, five buttons, three RectTransforms and an
 * Animator. They come from ten entries of the list that HDMUI.UI.GetUIComponents returns, because
 * entries 1 and 6 each carry two components. The fields stay null until SetComponents assigns them
 * from a non-null list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoLoginView : UIFrameComponent
    {
        /// <summary>
        /// hdm_IdInputField
        /// </summary>
        public InputField hdm_IdInputField_InputField;

        /// <summary>
        /// hdm_VerifyInputField
        /// </summary>
        public RectTransform hdm_VerifyInputField_RectTransform;

        /// <summary>
        /// hdm_VerifyInputField
        /// </summary>
        public InputField hdm_VerifyInputField_InputField;

        /// <summary>
        /// hdm_LoginButton
        /// </summary>
        public Button hdm_LoginButton_Button;

        /// <summary>
        /// hdm_BgImage
        /// </summary>
        public Animator hdm_BgImage_Animator;

        /// <summary>
        /// hdm_BackBtn
        /// </summary>
        public Button hdm_BackBtn_Button;

        /// <summary>
        /// hdm_VerifyBtn
        /// </summary>
        public Button hdm_VerifyBtn_Button;

        /// <summary>
        /// hdm_PasswardInputField
        /// </summary>
        public InputField hdm_PasswardInputField_InputField;

        /// <summary>
        /// hdm_PasswardInputField
        /// </summary>
        public RectTransform hdm_PasswardInputField_RectTransform;

        /// <summary>
        /// hdm_TipText
        /// </summary>
        public RectTransform hdm_TipText_RectTransform;

        /// <summary>
        /// hdm_RegisterButton
        /// </summary>
        public Button hdm_RegisterButton_Button;

        /// <summary>
        /// hdm_FixPasswardButton
        /// </summary>
        public Button hdm_FixPasswardButton_Button;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    if (components != null)
		    {
                hdm_IdInputField_InputField = components[0].componentList[0] as InputField;
                // Entry 1 holds a RectTransform in slot 0 and an InputField in slot 1, both for
                // the same named widget.
                hdm_VerifyInputField_RectTransform = components[1].componentList[0] as RectTransform;
                hdm_VerifyInputField_InputField = components[1].componentList[1] as InputField;
                hdm_LoginButton_Button = components[2].componentList[0] as Button;
                // The Animator binds like any other component; a mismatched type gives null rather
                // than an exception.
                hdm_BgImage_Animator = components[3].componentList[0] as Animator;
                hdm_BackBtn_Button = components[4].componentList[0] as Button;
                hdm_VerifyBtn_Button = components[5].componentList[0] as Button;
                // Entry 6 stores the same pair the other way round, with the InputField in slot 0
                // and the RectTransform in slot 1. Copying entry 1's slot numbers here would make
                // both casts return null.
                hdm_PasswardInputField_InputField = components[6].componentList[0] as InputField;
                hdm_PasswardInputField_RectTransform = components[6].componentList[1] as RectTransform;
                hdm_TipText_RectTransform = components[7].componentList[0] as RectTransform;
                hdm_RegisterButton_Button = components[8].componentList[0] as Button;
                // Entry 9 is the last index read, so a non-null list needs ten entries or it
                // throws partway through.
                hdm_FixPasswardButton_Button = components[9].componentList[0] as Button;
            }
        }
    }
}
