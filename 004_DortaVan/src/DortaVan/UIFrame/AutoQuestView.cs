/*AutoQuestView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Holds references to the quest screen's Unity UI components. They are filled by position from
    /// the shared component list rather than set one by one, so the assignment order in
    /// SetComponents fixes each field's slot in that list.
    /// </summary>
    public class AutoQuestView : UIFrameComponent
    {
        public RectTransform hdm_QuestView_RectTransform;
        public Button hdm_Btn_back_Button;
        public ToggleGroup hdm_Tabs_ToggleGroup;
        public Toggle hdm_Tab_a_Toggle;
        public Toggle hdm_Tab_b_Toggle;
        public Toggle hdm_Tab_c_Toggle;
        public ScrollRect hdm_Svc_tab_a_ScrollRect;
        public Button hdm_Btn_shi_wan_Button;
        public Text hdm_Info_total_reward_tab_a_Text;
        public RectTransform hdm_Content_tab_a_RectTransform;
        public Image hdm_User_avatar_tab_b_Image;
        public Text hdm_Info_user_name_tab_b_Text;
        public Text hdm_Info_accumulate_gain_tab_b_Text;
        public Button hdm_Btn_invite_friends_tab_b_Button;
        public Text hdm_Info_withdrawable_amt_Text;
        public Button hdm_Btn_withdraw_Button;
        public Text hdm_Info_total_bonus_tab_b_Text;
        public Text hdm_Info_bouns_count_down_tab_b_Text;
        public ScrollRect hdm_Svc_tab_b_ScrollRect;
        public Image hdm_User_avatar_tab_c_Image;
        public Text hdm_Info_user_name_tab_c_Text;
        public Text hdm_Info_deck_collection_tab_c_Text;
        public Button hdm_Btn_deck_collection_tab_c_Button;
        public ScrollRect hdm_Svc_tab_c_ScrollRect;
        public RectTransform hdm_GuideTip_RectTransform;
		

		/// <summary>
		/// Copies entries 0 through 24 into the fields, taking the first component of each entry.
		/// Nothing checks the list length or the component types, so the list must hold at least 25
		/// entries whose first components match the field types in exactly this order.
		/// </summary>
		public virtual void SetComponents()
        {
			// The list is fetched again on each call. When it comes back null, no field is touched
			// and the earlier references stay in place.
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    // A wrong component type throws InvalidCastException, and a short list throws
                    // ArgumentOutOfRangeException, partway through. Either way the earlier fields
                    // are already set and the later ones keep their old values.
                    hdm_QuestView_RectTransform = (RectTransform)elements[0].componentList[0];
                    hdm_Btn_back_Button = (Button)elements[1].componentList[0];
                    hdm_Tabs_ToggleGroup = (ToggleGroup)elements[2].componentList[0];
                    // Entries 3, 4 and 5 are the three tab toggles. Moving any of them in the list
                    // shifts every later assignment too.
                    hdm_Tab_a_Toggle = (Toggle)elements[3].componentList[0];
                    hdm_Tab_b_Toggle = (Toggle)elements[4].componentList[0];
                    hdm_Tab_c_Toggle = (Toggle)elements[5].componentList[0];
                    hdm_Svc_tab_a_ScrollRect = (ScrollRect)elements[6].componentList[0];
                    hdm_Btn_shi_wan_Button = (Button)elements[7].componentList[0];
                    hdm_Info_total_reward_tab_a_Text = (Text)elements[8].componentList[0];
                    hdm_Content_tab_a_RectTransform = (RectTransform)elements[9].componentList[0];
                    // From entry 10 on, the fields carry the tab_b suffix, except the withdraw
                    // text and button at 14 and 15, whose names carry no tab suffix.
                    hdm_User_avatar_tab_b_Image = (Image)elements[10].componentList[0];
                    hdm_Info_user_name_tab_b_Text = (Text)elements[11].componentList[0];
                    hdm_Info_accumulate_gain_tab_b_Text = (Text)elements[12].componentList[0];
                    hdm_Btn_invite_friends_tab_b_Button = (Button)elements[13].componentList[0];
                    hdm_Info_withdrawable_amt_Text = (Text)elements[14].componentList[0];
                    hdm_Btn_withdraw_Button = (Button)elements[15].componentList[0];
                    hdm_Info_total_bonus_tab_b_Text = (Text)elements[16].componentList[0];
                    hdm_Info_bouns_count_down_tab_b_Text = (Text)elements[17].componentList[0];
                    hdm_Svc_tab_b_ScrollRect = (ScrollRect)elements[18].componentList[0];
                    hdm_User_avatar_tab_c_Image = (Image)elements[19].componentList[0];
                    hdm_Info_user_name_tab_c_Text = (Text)elements[20].componentList[0];
                    hdm_Info_deck_collection_tab_c_Text = (Text)elements[21].componentList[0];
                    hdm_Btn_deck_collection_tab_c_Button = (Button)elements[22].componentList[0];
                    hdm_Svc_tab_c_ScrollRect = (ScrollRect)elements[23].componentList[0];
                    // Entry 24 is the last index read, which is why the list needs at least 25
                    // entries.
                    hdm_GuideTip_RectTransform = (RectTransform)elements[24].componentList[0];
            }
        }
    }
}
