/*
 * Binds nineteen widget fields, including one TextMeshProUGUI from TMPro, from sixteen elements of
 * the list returned by HDMUI.UI.GetUIComponents(). Most elements supply one component through
 * componentList[0], but elements 9, 13 and 14 each supply two, read as componentList[0] and
 * componentList[1]. So after element 8, field order no longer equals element index: the 19 fields
 * map onto indices 0 to 15.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using TMPro;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //预约详情规则
    public class AutoBookInfoView:UIFrameComponent
    {
        public RectTransform hdm_BookInfoView_RectTransform;
        public Button hdm_Btn_close_Button;
        public Text hdm_Title_Text;
        public Image hdm_Icon_rank_Image;
        public Text hdm_Info_rank_Text;
        public Text hdm_Info_menke_name_Text;
        public TextMeshProUGUI hdm_Info_self_promote_TextMeshProUGUI;
        public Image hdm_Icon_product_Image;
        public Text hdm_Info_prod_rate_Text;
        public Image hdm_Avatar_Image;
        public Animator hdm_Avatar_Animator;
        public Text hdm_Info_desc_Text;
        public Button hdm_Btn_apply_Button;
        public Text hdm_Info_end_time_desc_Text;
        public Button hdm_Btn_to_related_Button;
        public Text hdm_Btn_to_related_Text;
        public Button hdm_Btn_to_shop_Button;
        public Text hdm_Btn_to_shop_Text;
        public Image hdm_Mask_Image;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves every field unchanged. Otherwise the list must hold at least
            // sixteen elements.
            if (uiComponentElements != null)
            {
                hdm_BookInfoView_RectTransform = (RectTransform)uiComponentElements[0].componentList[0];
                hdm_Btn_close_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_Title_Text = (Text)uiComponentElements[2].componentList[0];
                hdm_Icon_rank_Image = (Image)uiComponentElements[3].componentList[0];
                hdm_Info_rank_Text = (Text)uiComponentElements[4].componentList[0];
                hdm_Info_menke_name_Text = (Text)uiComponentElements[5].componentList[0];
                hdm_Info_self_promote_TextMeshProUGUI = (TextMeshProUGUI)uiComponentElements[6].componentList[0];
                hdm_Icon_product_Image = (Image)uiComponentElements[7].componentList[0];
                hdm_Info_prod_rate_Text = (Text)uiComponentElements[8].componentList[0];
                hdm_Avatar_Image = (Image)uiComponentElements[9].componentList[0];
                // This reads the same element as the Image above. Index 9 must hold an Image first
                // and an Animator second, so element 9 needs at least two components.
                hdm_Avatar_Animator = (Animator)uiComponentElements[9].componentList[1];
                hdm_Info_desc_Text = (Text)uiComponentElements[10].componentList[0];
                hdm_Btn_apply_Button = (Button)uiComponentElements[11].componentList[0];
                hdm_Info_end_time_desc_Text = (Text)uiComponentElements[12].componentList[0];
                hdm_Btn_to_related_Button = (Button)uiComponentElements[13].componentList[0];
                // Elements 13 and 14 each pair a Button with a Text in positions 0 and 1. Swapping
                // the components inside either element breaks both casts.
                hdm_Btn_to_related_Text = (Text)uiComponentElements[13].componentList[1];
                hdm_Btn_to_shop_Button = (Button)uiComponentElements[14].componentList[0];
                hdm_Btn_to_shop_Text = (Text)uiComponentElements[14].componentList[1];
                // Index 15 is the last one read, even though this is the nineteenth field.
                hdm_Mask_Image = (Image)uiComponentElements[15].componentList[0];
            }
        }
    }
}
