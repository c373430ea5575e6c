/*AutoSaleInfoView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Keeps references to the sale dialog's UI components, assigned by list position in
    /// SetComponents.
    /// </summary>
    public class AutoSaleInfoView : UIFrameComponent
    {
        public Button hdm_CloseBtn_Button;
        public Image hdm_Icon_Image;
        public Text hdm_Name_Text;
        public Button hdm_SubBtn_Button;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AddBtn_Button;
        public Button hdm_MaxBtn_Button;
        public Text hdm_MyText_Text;
        public Image hdm_MyIcon_Image;
        public Text hdm_MyNum_Text;
        public Text hdm_ChargeNum_Text;
        public Text hdm_GetNum_Text;
        public Button hdm_SureBtn_Button;
        public RectTransform hdm_Down_RectTransform;
		

		/// <summary>
		/// Reads entries 0 to 13, taking the first component of each, so at least 14 entries are
		/// needed in exactly this order. A null list leaves every field unchanged. A wrong type at
		/// any entry throws InvalidCastException after the fields before it are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_CloseBtn_Button = (Button)elements[0].componentList[0];
                    hdm_Icon_Image = (Image)elements[1].componentList[0];
                    hdm_Name_Text = (Text)elements[2].componentList[0];
                    // The subtract button at entry 3 and the add button at entry 5 sit on either
                    // side of the number input at entry 4, with the max button at entry 6.
                    hdm_SubBtn_Button = (Button)elements[3].componentList[0];
                    hdm_NumInput_InputField = (InputField)elements[4].componentList[0];
                    hdm_AddBtn_Button = (Button)elements[5].componentList[0];
                    hdm_MaxBtn_Button = (Button)elements[6].componentList[0];
                    hdm_MyText_Text = (Text)elements[7].componentList[0];
                    hdm_MyIcon_Image = (Image)elements[8].componentList[0];
                    hdm_MyNum_Text = (Text)elements[9].componentList[0];
                    // Entries 9 to 11 are three Texts in a row. Swapping any two in the list would
                    // not throw; it would silently put each value in the other's field.
                    hdm_ChargeNum_Text = (Text)elements[10].componentList[0];
                    hdm_GetNum_Text = (Text)elements[11].componentList[0];
                    hdm_SureBtn_Button = (Button)elements[12].componentList[0];
                    hdm_Down_RectTransform = (RectTransform)elements[13].componentList[0];
            }
        }
    }
}
