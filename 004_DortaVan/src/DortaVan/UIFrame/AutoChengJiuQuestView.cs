/*
 * Binds 25 widgets spread over three toggle tabs, plus a back button and a guide tip.
 * SetComponents takes element i of the HDMUI.UI.GetUIComponents list for each field in declaration
 * order. The tab a widgets come from elements 6 to 9, tab b from 10 to 18 and tab c from 19 to 23.
 * Only the first component of each element is read, and the assignments only store references,
 * wiring up no behavior.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoChengJiuQuestView : UIFrameComponent
    {
        public RectTransform hdm_ChengJiuQuestView_RectTransform;
        public Button hdm_Btn_back_Button;
        /// <summary>
        /// The ToggleGroup at element 2 and the three tab toggles at elements 3 to 5 are stored
        /// separately. Nothing here links the toggles to the group.
        /// </summary>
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
        /// The list needs at least 25 elements. With only 24, reading list[24] for the guide tip
        /// throws ArgumentOutOfRangeException, and the 24 fields before it are already assigned.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves all 25 fields with their earlier values.
            if(list != null)
            {
                this.hdm_ChengJiuQuestView_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_Btn_back_Button = (Button)list[1].componentList[0];
                this.hdm_Tabs_ToggleGroup = (ToggleGroup)list[2].componentList[0];
                this.hdm_Tab_a_Toggle = (Toggle)list[3].componentList[0];
                this.hdm_Tab_b_Toggle = (Toggle)list[4].componentList[0];
                this.hdm_Tab_c_Toggle = (Toggle)list[5].componentList[0];
                // Tab a block: a scroll view, a button, a total text and a content RectTransform,
                // from elements 6 to 9.
                this.hdm_Svc_tab_a_ScrollRect = (ScrollRect)list[6].componentList[0];
                this.hdm_Btn_shi_wan_Button = (Button)list[7].componentList[0];
                this.hdm_Info_total_reward_tab_a_Text = (Text)list[8].componentList[0];
                this.hdm_Content_tab_a_RectTransform = (RectTransform)list[9].componentList[0];
                // Tab b block, elements 10 to 18: an avatar image, texts, two buttons and a scroll
                // view, ending at element 18.
                this.hdm_User_avatar_tab_b_Image = (Image)list[10].componentList[0];
                this.hdm_Info_user_name_tab_b_Text = (Text)list[11].componentList[0];
                this.hdm_Info_accumulate_gain_tab_b_Text = (Text)list[12].componentList[0];
                this.hdm_Btn_invite_friends_tab_b_Button = (Button)list[13].componentList[0];
                this.hdm_Info_withdrawable_amt_Text = (Text)list[14].componentList[0];
                this.hdm_Btn_withdraw_Button = (Button)list[15].componentList[0];
                this.hdm_Info_total_bonus_tab_b_Text = (Text)list[16].componentList[0];
                this.hdm_Info_bouns_count_down_tab_b_Text = (Text)list[17].componentList[0];
                this.hdm_Svc_tab_b_ScrollRect = (ScrollRect)list[18].componentList[0];
                // Tab c block: elements 19 to 23 hold an avatar, two texts, a button and a scroll
                // view.
                this.hdm_User_avatar_tab_c_Image = (Image)list[19].componentList[0];
                this.hdm_Info_user_name_tab_c_Text = (Text)list[20].componentList[0];
                this.hdm_Info_deck_collection_tab_c_Text = (Text)list[21].componentList[0];
                this.hdm_Btn_deck_collection_tab_c_Button = (Button)list[22].componentList[0];
                this.hdm_Svc_tab_c_ScrollRect = (ScrollRect)list[23].componentList[0];
                // The guide tip is the last element (24) and is not part of any tab block.
                this.hdm_GuideTip_RectTransform = (RectTransform)list[24].componentList[0];
            }
        }
    }
}
