/*AutoRealNameAuthentication*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoRealNameAuthentication : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public InputField hdm_NameInputField_InputField;
        public InputField hdm_IdInputField_InputField;
        public Button hdm_SureButton_Button;
        public Animator hdm_BgImage_Animator;
		

		/// <summary>
		/// Fills the five fields from entries 0 to 4 of the shared component list, taking the first
		/// component of each. The list needs at least five entries in this order, and a null list
		/// leaves the fields unchanged.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_BackButton_Button = (Button)elements[0].componentList[0];
                    hdm_NameInputField_InputField = (InputField)elements[1].componentList[0];
                    hdm_IdInputField_InputField = (InputField)elements[2].componentList[0];
                    hdm_SureButton_Button = (Button)elements[3].componentList[0];
                    // Entry 4 must carry an Animator as its first component, unlike the UI
                    // controls before it.
                    hdm_BgImage_Animator = (Animator)elements[4].componentList[0];
            }
        }
    }
}
