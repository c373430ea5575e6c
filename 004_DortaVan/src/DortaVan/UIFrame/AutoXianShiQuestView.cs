/*
 * Binds twenty-five UI references for a three-tab quest screen from elements 0 to 24 of the list
 * returned by HDMUI.UI.GetUIComponents(), taking one component per element. A ToggleGroup and
 * three Toggles select among tabs a, b and c. Each tab has its own ScrollRect and tab-specific
 * Texts and Buttons, and tabs b and c also have an avatar Image. Fields are assigned in
 * declaration order, so the field order, the element order and the casts must all line up.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoXianShiQuestView : UIFrameComponent {

		public RectTransform hdm_XianShiQuestView_RectTransform;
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
		/// Only componentList[0] is read from each element. A null list skips the whole block, and
		/// a list of fewer than twenty-five elements throws at the first missing index, leaving the
		/// earlier fields already assigned.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_XianShiQuestView_RectTransform = (RectTransform)componentElements[0].componentList[0];
				hdm_Btn_back_Button = (Button)componentElements[1].componentList[0];
				// Elements 2 to 5 form the tab selector: the ToggleGroup, then the Toggles for
				// tabs a, b and c.
				hdm_Tabs_ToggleGroup = (ToggleGroup)componentElements[2].componentList[0];
				hdm_Tab_a_Toggle = (Toggle)componentElements[3].componentList[0];
				hdm_Tab_b_Toggle = (Toggle)componentElements[4].componentList[0];
				hdm_Tab_c_Toggle = (Toggle)componentElements[5].componentList[0];
				// Elements 6 to 9 belong to tab a: its ScrollRect, the shi_wan Button, a
				// total-reward Text and a content RectTransform.
				hdm_Svc_tab_a_ScrollRect = (ScrollRect)componentElements[6].componentList[0];
				hdm_Btn_shi_wan_Button = (Button)componentElements[7].componentList[0];
				hdm_Info_total_reward_tab_a_Text = (Text)componentElements[8].componentList[0];
				hdm_Content_tab_a_RectTransform = (RectTransform)componentElements[9].componentList[0];
				// Elements 10 to 18 belong to tab b. The withdrawable-amount Text and withdraw
				// Button at 14 and 15 carry no tab suffix but fall inside this range.
				hdm_User_avatar_tab_b_Image = (Image)componentElements[10].componentList[0];
				hdm_Info_user_name_tab_b_Text = (Text)componentElements[11].componentList[0];
				hdm_Info_accumulate_gain_tab_b_Text = (Text)componentElements[12].componentList[0];
				hdm_Btn_invite_friends_tab_b_Button = (Button)componentElements[13].componentList[0];
				hdm_Info_withdrawable_amt_Text = (Text)componentElements[14].componentList[0];
				hdm_Btn_withdraw_Button = (Button)componentElements[15].componentList[0];
				hdm_Info_total_bonus_tab_b_Text = (Text)componentElements[16].componentList[0];
				hdm_Info_bouns_count_down_tab_b_Text = (Text)componentElements[17].componentList[0];
				hdm_Svc_tab_b_ScrollRect = (ScrollRect)componentElements[18].componentList[0];
				// Elements 19 to 23 belong to tab c, and element 24 is a guide-tip RectTransform
				// outside every tab range.
				hdm_User_avatar_tab_c_Image = (Image)componentElements[19].componentList[0];
				hdm_Info_user_name_tab_c_Text = (Text)componentElements[20].componentList[0];
				hdm_Info_deck_collection_tab_c_Text = (Text)componentElements[21].componentList[0];
				hdm_Btn_deck_collection_tab_c_Button = (Button)componentElements[22].componentList[0];
				hdm_Svc_tab_c_ScrollRect = (ScrollRect)componentElements[23].componentList[0];
				hdm_GuideTip_RectTransform = (RectTransform)componentElements[24].componentList[0];
			}
		}
	}
}
