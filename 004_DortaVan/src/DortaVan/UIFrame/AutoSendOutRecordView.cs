/*AutoSendOutRecordView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Holds references to the send-out record screen's UI components, set by position in
    /// SetComponents.
    /// </summary>
    public class AutoSendOutRecordView : UIFrameComponent
    {
        public RectTransform hdm_Content_RectTransform;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Button hdm_BackButton_Button;
        public Toggle hdm_OutButton_Toggle;
        public Toggle hdm_GetButton_Toggle;
        public InputField hdm_BusinessIDSearchInputField_InputField;
        public CanvasGroup hdm_BusinessIDSearchInputField_CanvasGroup;
        public Button hdm_SearchButton_Button;
        public Text hdm_SearchText_Text;
        public RectTransform hdm_SearchBorder_RectTransform;
        public RectTransform hdm_BgImage_RectTransform;
		

		/// <summary>
		/// Reads entries 0 to 9, so the list needs at least ten entries. A null list leaves every
		/// field unchanged.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    // Here the content RectTransform comes before its ScrollRect, the reverse of
                    // AutoRecordPanel's order.
                    hdm_Content_RectTransform = (RectTransform)elements[0].componentList[0];
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[1].componentList[0];
                    hdm_BackButton_Button = (Button)elements[2].componentList[0];
                    hdm_OutButton_Toggle = (Toggle)elements[3].componentList[0];
                    hdm_GetButton_Toggle = (Toggle)elements[4].componentList[0];
                    hdm_BusinessIDSearchInputField_InputField = (InputField)elements[5].componentList[0];
                    // Entry 5 is the only entry read twice. Its first component must be an
                    // InputField and its second a CanvasGroup, so that entry needs at least two
                    // components in this order.
                    hdm_BusinessIDSearchInputField_CanvasGroup = (CanvasGroup)elements[5].componentList[1];
                    hdm_SearchButton_Button = (Button)elements[6].componentList[0];
                    hdm_SearchText_Text = (Text)elements[7].componentList[0];
                    hdm_SearchBorder_RectTransform = (RectTransform)elements[8].componentList[0];
                    hdm_BgImage_RectTransform = (RectTransform)elements[9].componentList[0];
            }
        }
    }
}
