/*AutoSJXXInfoView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoSJXXInfoView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public InputField hdm_WXInputField_InputField;
        public InputField hdm_QQInputField_InputField;
        public InputField hdm_PersonSignField_InputField;
        public Text hdm_FontNumText_Text;
        public Button hdm_SureButton_Button;
		

		/// <summary>
		/// Takes entries 0 to 5 of the shared component list in this order, using the first
		/// component of each. A null list leaves all six fields unchanged, and fewer than six
		/// entries throws ArgumentOutOfRangeException after the earlier fields are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_BackButton_Button = (Button)elements[0].componentList[0];
                    hdm_WXInputField_InputField = (InputField)elements[1].componentList[0];
                    hdm_QQInputField_InputField = (InputField)elements[2].componentList[0];
                    hdm_PersonSignField_InputField = (InputField)elements[3].componentList[0];
                    // Entry 4 is a Text placed between the third input field and the confirm
                    // button.
                    hdm_FontNumText_Text = (Text)elements[4].componentList[0];
                    hdm_SureButton_Button = (Button)elements[5].componentList[0];
            }
        }
    }
}
