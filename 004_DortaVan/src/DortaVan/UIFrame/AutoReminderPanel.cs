/*AutoReminderPanel*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Holds references to the reminder panel's UI components, set by position from the shared
    /// component list in SetComponents.
    /// </summary>
    public class AutoReminderPanel : UIFrameComponent
    {
        public RectTransform hdm_ReminderPanel_RectTransform;
        public Button hdm_Btn_back_Button;
        public Button hdm_Btn_confirm_Button;
        public Image hdm_Left_icon_Image;
        public Text hdm_Left_item_cnt_Text;
        public InputField hdm_Input_itemcnt_InputField;
        public Button hdm_Btn_minus_Button;
        public Button hdm_Btn_add_Button;
        public Button hdm_Btn_max_Button;
        public Toggle hdm_Toggle1_Toggle;
        public Toggle hdm_Toggle2_Toggle;
        public Toggle hdm_Toggle3_Toggle;
        public RectTransform hdm_Panel_RectTransform;
        public Toggle hdm_SelToggle1_Toggle;
        public Toggle hdm_SelToggle2_Toggle;
        public Toggle hdm_SelToggle3_Toggle;
        public Toggle hdm_Toggle4_Toggle;
        public RectTransform hdm_SelToggleGroup_RectTransform;
		

		/// <summary>
		/// Reads entries 0 through 17, taking the first component of each, so the list needs 18
		/// entries in this order. A null list leaves every field as it was. A short list or a wrong
		/// type throws partway through, after the earlier fields are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_ReminderPanel_RectTransform = (RectTransform)elements[0].componentList[0];
                    hdm_Btn_back_Button = (Button)elements[1].componentList[0];
                    hdm_Btn_confirm_Button = (Button)elements[2].componentList[0];
                    hdm_Left_icon_Image = (Image)elements[3].componentList[0];
                    hdm_Left_item_cnt_Text = (Text)elements[4].componentList[0];
                    hdm_Input_itemcnt_InputField = (InputField)elements[5].componentList[0];
                    // Entries 6, 7 and 8 are the minus, add and max buttons around the count input
                    // at entry 5.
                    hdm_Btn_minus_Button = (Button)elements[6].componentList[0];
                    hdm_Btn_add_Button = (Button)elements[7].componentList[0];
                    hdm_Btn_max_Button = (Button)elements[8].componentList[0];
                    // The toggles are not in one block: Toggle1 to Toggle3 sit at entries 9 to 11,
                    // a RectTransform at 12, SelToggle1 to SelToggle3 at 13 to 15, and Toggle4 at
                    // 16. Toggle4 must therefore follow the SelToggles in the list.
                    hdm_Toggle1_Toggle = (Toggle)elements[9].componentList[0];
                    hdm_Toggle2_Toggle = (Toggle)elements[10].componentList[0];
                    hdm_Toggle3_Toggle = (Toggle)elements[11].componentList[0];
                    hdm_Panel_RectTransform = (RectTransform)elements[12].componentList[0];
                    hdm_SelToggle1_Toggle = (Toggle)elements[13].componentList[0];
                    hdm_SelToggle2_Toggle = (Toggle)elements[14].componentList[0];
                    hdm_SelToggle3_Toggle = (Toggle)elements[15].componentList[0];
                    hdm_Toggle4_Toggle = (Toggle)elements[16].componentList[0];
                    // Entry 17, the last one read, is taken as a RectTransform and not a
                    // ToggleGroup, despite its name.
                    hdm_SelToggleGroup_RectTransform = (RectTransform)elements[17].componentList[0];
            }
        }
    }
}
