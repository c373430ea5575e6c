/*AutoRegisterAccountView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoRegisterAccountView : UIFrameComponent
    {
        public InputField hdm_PhoneNumberInputField_InputField;
        public InputField hdm_VerifyInputField_InputField;
        public Button hdm_SureButton_Button;
        public Button hdm_BackBtn_Button;
        public Button hdm_VerifyBtn_Button;
        public InputField hdm_PasswordInputField_InputField;
        public Animator hdm_BgImage_Animator;
		

		/// <summary>
		/// Maps entries 0 to 6 of the shared component list onto the fields by position, using the
		/// first component of each. A null list leaves the fields as they were.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_PhoneNumberInputField_InputField = (InputField)elements[0].componentList[0];
                    hdm_VerifyInputField_InputField = (InputField)elements[1].componentList[0];
                    hdm_SureButton_Button = (Button)elements[2].componentList[0];
                    hdm_BackBtn_Button = (Button)elements[3].componentList[0];
                    hdm_VerifyBtn_Button = (Button)elements[4].componentList[0];
                    // The password field sits at entry 5, after the buttons, not next to the other
                    // two input fields at entries 0 and 1. The list order must follow these
                    // indexes rather than grouping by field kind.
                    hdm_PasswordInputField_InputField = (InputField)elements[5].componentList[0];
                    // Entry 6 is read last, so at least seven entries are needed, and its first
                    // component must be an Animator.
                    hdm_BgImage_Animator = (Animator)elements[6].componentList[0];
            }
        }
    }
}
