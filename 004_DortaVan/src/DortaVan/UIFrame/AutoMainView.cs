/*
 * Fills the fifty-one public widget fields of one large view from the list that
 * HDMUI.UI.GetUIComponents returns. The fields cover buttons, texts, images, toggles,
 * RectTransforms, a CanvasGroup and an Animator. Binding goes purely by position: forty-eight
 * entries are read in declaration order. Entries 0, 8 and 31 each supply two components, one per
 * slot, which is why there are more fields than entries. The fields are written only by
 * SetComponents and hold null until it runs with a non-null list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Three named widgets appear twice among the fields, once for each component type, because
    /// their list entries hold two components each.
    /// </summary>
    public class AutoMainView : UIFrameComponent
    {
        /// <summary>
        /// hdm_MainView
        /// </summary>
        public RectTransform hdm_MainView_RectTransform;

        /// <summary>
        /// hdm_MainView
        /// </summary>
        public Animator hdm_MainView_Animator;

        /// <summary>
        /// hdm_Bg
        /// </summary>
        public CanvasGroup hdm_Bg_CanvasGroup;

        /// <summary>
        /// hdm_SilverNum
        /// </summary>
        public Text hdm_SilverNum_Text;

        /// <summary>
        /// hdm_GoldBg
        /// </summary>
        public Button hdm_GoldBg_Button;

        /// <summary>
        /// hdm_GoldNum
        /// </summary>
        public Text hdm_GoldNum_Text;

        /// <summary>
        /// hdm_Icon
        /// </summary>
        public Image hdm_Icon_Image;

        /// <summary>
        /// hdm_Name
        /// </summary>
        public Text hdm_Name_Text;

        /// <summary>
        /// hdm_Speed
        /// </summary>
        public Text hdm_Speed_Text;

        /// <summary>
        /// hdm_InspectorBg
        /// </summary>
        public Button hdm_InspectorBg_Button;

        /// <summary>
        /// hdm_InspectorBg
        /// </summary>
        public RectTransform hdm_InspectorBg_RectTransform;

        /// <summary>
        /// hdm_InspectorDes
        /// </summary>
        public Text hdm_InspectorDes_Text;

        /// <summary>
        /// hdm_InspectorTime
        /// </summary>
        public Text hdm_InspectorTime_Text;

        /// <summary>
        /// hdm_MailBtn
        /// </summary>
        public Button hdm_MailBtn_Button;

        /// <summary>
        /// hdm_CastBtn
        /// </summary>
        public Button hdm_CastBtn_Button;

        /// <summary>
        /// hdm_MerchatBtn
        /// </summary>
        public Button hdm_MerchatBtn_Button;

        /// <summary>
        /// hdm_ShopBtn
        /// </summary>
        public Button hdm_ShopBtn_Button;

        /// <summary>
        /// hdm_SignBtn
        /// </summary>
        public Button hdm_SignBtn_Button;

        /// <summary>
        /// hdm_TaskBtn1
        /// </summary>
        public Button hdm_TaskBtn1_Button;

        /// <summary>
        /// hdm_TaskBtn2
        /// </summary>
        public Button hdm_TaskBtn2_Button;

        /// <summary>
        /// hdm_TaskBtn3
        /// </summary>
        public Button hdm_TaskBtn3_Button;

        /// <summary>
        /// hdm_HandBtn
        /// </summary>
        public Button hdm_HandBtn_Button;

        /// <summary>
        /// hdm_WorldBtn
        /// </summary>
        public Button hdm_WorldBtn_Button;

        /// <summary>
        /// hdm_BookBtn
        /// </summary>
        public Button hdm_BookBtn_Button;

        /// <summary>
        /// hdm_DealBtn
        /// </summary>
        public Button hdm_DealBtn_Button;

        /// <summary>
        /// hdm_ChildBtn
        /// </summary>
        public Button hdm_ChildBtn_Button;

        /// <summary>
        /// hdm_GameBtn
        /// </summary>
        public Button hdm_GameBtn_Button;

        /// <summary>
        /// hdm_BagBtn
        /// </summary>
        public Button hdm_BagBtn_Button;

        /// <summary>
        /// hdm_NameBg
        /// </summary>
        public Button hdm_NameBg_Button;

        /// <summary>
        /// hdm_Fill
        /// </summary>
        public Image hdm_Fill_Image;

        /// <summary>
        /// hdm_MidInfoBtn
        /// </summary>
        public Button hdm_MidInfoBtn_Button;

        /// <summary>
        /// hdm_FillNum
        /// </summary>
        public Text hdm_FillNum_Text;

        /// <summary>
        /// hdm_MidTime
        /// </summary>
        public Text hdm_MidTime_Text;

        /// <summary>
        /// hdm_ADBtn
        /// </summary>
        public Button hdm_ADBtn_Button;

        /// <summary>
        /// hdm_ADBtn
        /// </summary>
        public Image hdm_ADBtn_Image;

        /// <summary>
        /// hdm_MailRedDotImage
        /// </summary>
        public RectTransform hdm_MailRedDotImage_RectTransform;

        /// <summary>
        /// hdm_DownList
        /// </summary>
        public RectTransform hdm_DownList_RectTransform;

        /// <summary>
        /// hdm_Mid
        /// </summary>
        public RectTransform hdm_Mid_RectTransform;

        /// <summary>
        /// hdm_DispatchBtn
        /// </summary>
        public Toggle hdm_DispatchBtn_Toggle;

        /// <summary>
        /// hdm_WorkshopBtn
        /// </summary>
        public Toggle hdm_WorkshopBtn_Toggle;

        /// <summary>
        /// hdm_StoreBtn
        /// </summary>
        public Toggle hdm_StoreBtn_Toggle;

        /// <summary>
        /// hdm_IndustryBtn
        /// </summary>
        public Toggle hdm_IndustryBtn_Toggle;

        /// <summary>
        /// hdm_BgImage
        /// </summary>
        public Image hdm_BgImage_Image;

        /// <summary>
        /// hdm_Gift
        /// </summary>
        public Button hdm_Gift_Button;

        /// <summary>
        /// hdm_RewardBg
        /// </summary>
        public Button hdm_RewardBg_Button;

        /// <summary>
        /// hdm_RankButton
        /// </summary>
        public Button hdm_RankButton_Button;

        /// <summary>
        /// hdm_SilverBg
        /// </summary>
        public Button hdm_SilverBg_Button;

        /// <summary>
        /// hdm_ADText
        /// </summary>
        public Text hdm_ADText_Text;

        /// <summary>
        /// hdm_CastRed
        /// </summary>
        public RectTransform hdm_CastRed_RectTransform;

        /// <summary>
        /// hdm_QuestChengJiuRedDotImage
        /// </summary>
        public Image hdm_QuestChengJiuRedDotImage_Image;

        /// <summary>
        /// hdm_QuestXianShiRedDotImage
        /// </summary>
        public Image hdm_QuestXianShiRedDotImage_Image;

        /// <summary>
        /// This method is virtual, so a derived view may replace it. An override that never runs
        /// this body leaves all fifty-one fields at their previous values, which is null for fields
        /// never assigned.
        /// </summary>
        public virtual void SetComponents()
        {
         	// The list is fetched again on every call, so calling again after HDMUI.UI hands back
         	// a different list rebinds every field to the new objects.
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list skips all forty-eight lookups. Past this check nothing is tested: a
		    // 30-entry list binds up to entry 29, then components[30] throws
		    // ArgumentOutOfRangeException and the later fields stay as they were.
		    if (components != null)
		    {
                // Entry 0 feeds two fields, with the RectTransform in slot 0 and the Animator in
                // slot 1. If the two were stored the other way round, both as casts would give
                // null without any error.
                hdm_MainView_RectTransform = components[0].componentList[0] as RectTransform;
                hdm_MainView_Animator = components[0].componentList[1] as Animator;
                hdm_Bg_CanvasGroup = components[1].componentList[0] as CanvasGroup;
                // The silver and gold texts sit in entries 2 and 4, with the gold button in entry
                // 3 between them, so the two texts are not adjacent in the list.
                hdm_SilverNum_Text = components[2].componentList[0] as Text;
                hdm_GoldBg_Button = components[3].componentList[0] as Button;
                hdm_GoldNum_Text = components[4].componentList[0] as Text;
                hdm_Icon_Image = components[5].componentList[0] as Image;
                hdm_Name_Text = components[6].componentList[0] as Text;
                hdm_Speed_Text = components[7].componentList[0] as Text;
                // Entry 8 is the second two-slot entry, with the Button first and the
                // RectTransform second, both for the same named widget.
                hdm_InspectorBg_Button = components[8].componentList[0] as Button;
                hdm_InspectorBg_RectTransform = components[8].componentList[1] as RectTransform;
                hdm_InspectorDes_Text = components[9].componentList[0] as Text;
                hdm_InspectorTime_Text = components[10].componentList[0] as Text;
                // From entry 11 onward, the entry index is two less than the field's declared
                // position, because entries 0 and 8 each filled two fields.
                hdm_MailBtn_Button = components[11].componentList[0] as Button;
                hdm_CastBtn_Button = components[12].componentList[0] as Button;
                hdm_MerchatBtn_Button = components[13].componentList[0] as Button;
                hdm_ShopBtn_Button = components[14].componentList[0] as Button;
                hdm_SignBtn_Button = components[15].componentList[0] as Button;
                hdm_TaskBtn1_Button = components[16].componentList[0] as Button;
                hdm_TaskBtn2_Button = components[17].componentList[0] as Button;
                hdm_TaskBtn3_Button = components[18].componentList[0] as Button;
                hdm_HandBtn_Button = components[19].componentList[0] as Button;
                hdm_WorldBtn_Button = components[20].componentList[0] as Button;
                hdm_BookBtn_Button = components[21].componentList[0] as Button;
                hdm_DealBtn_Button = components[22].componentList[0] as Button;
                hdm_ChildBtn_Button = components[23].componentList[0] as Button;
                hdm_GameBtn_Button = components[24].componentList[0] as Button;
                hdm_BagBtn_Button = components[25].componentList[0] as Button;
                hdm_NameBg_Button = components[26].componentList[0] as Button;
                hdm_Fill_Image = components[27].componentList[0] as Image;
                hdm_MidInfoBtn_Button = components[28].componentList[0] as Button;
                hdm_FillNum_Text = components[29].componentList[0] as Text;
                hdm_MidTime_Text = components[30].componentList[0] as Text;
                // Entry 31 carries the third pair, a Button in slot 0 and an Image in slot 1.
                // After it, entry indices are three less than the declared positions.
                hdm_ADBtn_Button = components[31].componentList[0] as Button;
                hdm_ADBtn_Image = components[31].componentList[1] as Image;
                hdm_MailRedDotImage_RectTransform = components[32].componentList[0] as RectTransform;
                hdm_DownList_RectTransform = components[33].componentList[0] as RectTransform;
                hdm_Mid_RectTransform = components[34].componentList[0] as RectTransform;
                // Entries 35 to 38 are the only Toggle bindings. Because of the as casts, a Button
                // stored in one of these entries would leave its Toggle field null.
                hdm_DispatchBtn_Toggle = components[35].componentList[0] as Toggle;
                hdm_WorkshopBtn_Toggle = components[36].componentList[0] as Toggle;
                hdm_StoreBtn_Toggle = components[37].componentList[0] as Toggle;
                hdm_IndustryBtn_Toggle = components[38].componentList[0] as Toggle;
                hdm_BgImage_Image = components[39].componentList[0] as Image;
                hdm_Gift_Button = components[40].componentList[0] as Button;
                hdm_RewardBg_Button = components[41].componentList[0] as Button;
                hdm_RankButton_Button = components[42].componentList[0] as Button;
                hdm_SilverBg_Button = components[43].componentList[0] as Button;
                hdm_ADText_Text = components[44].componentList[0] as Text;
                hdm_CastRed_RectTransform = components[45].componentList[0] as RectTransform;
                // Entries 46 and 47 are read as Image, unlike entries 32 and 45, which are read as
                // RectTransform. Slot 0 here must therefore carry an Image component.
                hdm_QuestChengJiuRedDotImage_Image = components[46].componentList[0] as Image;
                // Entry 47 is the highest index read, so the list needs at least forty-eight
                // entries for the method to finish.
                hdm_QuestXianShiRedDotImage_Image = components[47].componentList[0] as Image;
            }
        }
    }
}
