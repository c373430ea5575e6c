/*AutoSendOutPopUp*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Holds references to the send-out pop-up's UI components, filled by position in
    /// SetComponents.
    /// </summary>
    public class AutoSendOutPopUp : UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Button hdm_CancelButton_Button;
        public Image hdm_TransformItemIco_Image;
        public Text hdm_ItemNameText_Text;
        public InputField hdm_SellNumInputField_InputField;
        public Button hdm_AddButton_Button;
        public Button hdm_SubButton_Button;
        public InputField hdm_UserIdInput_InputField;
        public Text hdm_ServiceChargeText_Text;
        public Button hdm_SureButton_Button;
        public Text hdm_ProcedureText_Text;
		

		/// <summary>
		/// Reads entries 0 to 10, taking the first component of each, so at least 11 entries are
		/// needed. A null list leaves all fields unchanged. A mismatched type throws
		/// InvalidCastException after the earlier fields are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[0].componentList[0];
                    hdm_CancelButton_Button = (Button)elements[1].componentList[0];
                    hdm_TransformItemIco_Image = (Image)elements[2].componentList[0];
                    hdm_ItemNameText_Text = (Text)elements[3].componentList[0];
                    hdm_SellNumInputField_InputField = (InputField)elements[4].componentList[0];
                    // The add button at entry 5 comes before the subtract button at entry 6, the
                    // reverse of AutoSaleInfoView. Both are Buttons, so swapping them raises no
                    // error and only crosses the two fields.
                    hdm_AddButton_Button = (Button)elements[5].componentList[0];
                    hdm_SubButton_Button = (Button)elements[6].componentList[0];
                    // Entry 7 is a second InputField, separate from the count input at entry 4.
                    hdm_UserIdInput_InputField = (InputField)elements[7].componentList[0];
                    hdm_ServiceChargeText_Text = (Text)elements[8].componentList[0];
                    hdm_SureButton_Button = (Button)elements[9].componentList[0];
                    hdm_ProcedureText_Text = (Text)elements[10].componentList[0];
            }
        }
    }
}
