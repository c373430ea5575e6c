/*AutoSMSVerification*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoSMSVerification : UIFrameComponent
    {
        public Button hdm_SendButton_Button;
        public Button hdm_SureButton_Button;
        public Button hdm_CloseButton_Button;
        public Text hdm_TipInputText_Text;
        public Text hdm_SendText_Text;
        public InputField hdm_InputValue_InputField;
        public Text hdm_TipErrorText_Text;
		

		/// <summary>
		/// Fills seven fields from the shared component list, taking the first component of each. A
		/// null list leaves them unchanged.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_SendButton_Button = (Button)elements[0].componentList[0];
                    hdm_SureButton_Button = (Button)elements[1].componentList[0];
                    hdm_CloseButton_Button = (Button)elements[2].componentList[0];
                    hdm_TipInputText_Text = (Text)elements[3].componentList[0];
                    hdm_SendText_Text = (Text)elements[4].componentList[0];
                    // Entry 5 is not read: the input field comes from entry 6 and the error text
                    // from entry 7. The list therefore needs at least eight entries, and whatever
                    // sits at entry 5 is never cast.
                    hdm_InputValue_InputField = (InputField)elements[6].componentList[0];
                    hdm_TipErrorText_Text = (Text)elements[7].componentList[0];
            }
        }
    }
}
