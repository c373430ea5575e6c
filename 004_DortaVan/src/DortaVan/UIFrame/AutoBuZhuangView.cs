/*
 * Binds twenty-nine widget fields from twenty-eight elements of the list returned by
 * HDMUI.UI.GetUIComponents(): Buttons, Texts, two Toggles, RectTransforms, an Image, a ScrollRect
 * and a LayoutElement. Each element gives its first component, except element 15, which gives the
 * ScrollRect and then a LayoutElement from the same entry. Field order and element index therefore
 * agree up to 15 and differ by one afterward. For example, the Content RectTransform is the
 * eighteenth field but reads index 16. Nothing is assigned when the list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //部桩
    public class AutoBuZhuangView:UIFrameComponent
    {
        public RectTransform hdm_BuZhuangView_RectTransform;
        public Button hdm_Btn_back_Button;
        public Text hdm_Title_Text;
        public Button hdm_Btn_add_gold_Button;
        public Text hdm_Info_prod_rate_Text;
        public Button hdm_Btn_howto_play_Button;
        public Button hdm_Btn_previous_building_Button;
        public Button hdm_Btn_next_building_Button;
        /// <summary>
        /// The two Toggles read indices 8 and 9, straight after the previous and next building
        /// Buttons at 6 and 7.
        /// </summary>
        public Toggle hdm_Toggle_menke_Toggle;
        public Toggle hdm_Toggle_product_Toggle;
        public Button hdm_Btn_a_Button;
        public Button hdm_Btn_b_Button;
        public Button hdm_Btn_c_Button;
        public Button hdm_Btn_d_Button;
        public Button hdm_Btn_e_Button;
        public ScrollRect hdm_Svc_list_ScrollRect;
        public LayoutElement hdm_Svc_list_LayoutElement;
        public RectTransform hdm_Content_RectTransform;
        public RectTransform hdm_Panel_menke_RectTransform;
        public RectTransform hdm_Panel_product_RectTransform;
        public Text hdm_Title_tab_product_Text;
        public Image hdm_Prod_icon_Image;
        public Text hdm_Info_product_own_Text;
        public Text hdm_Info_prod_today_Text;
        public Button hdm_Btn_to_nav_target_a_Button;
        public Button hdm_Btn_to_nav_target_b_Button;
        public Text hdm_CopperNum_Text;
        public Text hdm_SilverNum_Text;
        public Text hdm_GoldNum_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A non-null list must hold at least 28 elements, since index 27 is the last one read.
            // A shorter list throws at its first missing index, after the fields before it have
            // been assigned.
            if (uiComponentElements != null)
            {
                hdm_BuZhuangView_RectTransform = (RectTransform)uiComponentElements[0].componentList[0];
                hdm_Btn_back_Button = (Button)uiComponentElements[1].componentList[0];
                hdm_Title_Text = (Text)uiComponentElements[2].componentList[0];
                hdm_Btn_add_gold_Button = (Button)uiComponentElements[3].componentList[0];
                hdm_Info_prod_rate_Text = (Text)uiComponentElements[4].componentList[0];
                hdm_Btn_howto_play_Button = (Button)uiComponentElements[5].componentList[0];
                hdm_Btn_previous_building_Button = (Button)uiComponentElements[6].componentList[0];
                hdm_Btn_next_building_Button = (Button)uiComponentElements[7].componentList[0];
                hdm_Toggle_menke_Toggle = (Toggle)uiComponentElements[8].componentList[0];
                hdm_Toggle_product_Toggle = (Toggle)uiComponentElements[9].componentList[0];
                // The five Buttons at indices 10 to 14 are consecutive, so adding or removing one
                // shifts every later index by the same amount.
                hdm_Btn_a_Button = (Button)uiComponentElements[10].componentList[0];
                hdm_Btn_b_Button = (Button)uiComponentElements[11].componentList[0];
                hdm_Btn_c_Button = (Button)uiComponentElements[12].componentList[0];
                hdm_Btn_d_Button = (Button)uiComponentElements[13].componentList[0];
                hdm_Btn_e_Button = (Button)uiComponentElements[14].componentList[0];
                hdm_Svc_list_ScrollRect = (ScrollRect)uiComponentElements[15].componentList[0];
                // This is the second component of element 15. That element must carry at least two
                // components, ScrollRect first and LayoutElement second, or this cast or index
                // fails.
                hdm_Svc_list_LayoutElement = (LayoutElement)uiComponentElements[15].componentList[1];
                hdm_Content_RectTransform = (RectTransform)uiComponentElements[16].componentList[0];
                hdm_Panel_menke_RectTransform = (RectTransform)uiComponentElements[17].componentList[0];
                hdm_Panel_product_RectTransform = (RectTransform)uiComponentElements[18].componentList[0];
                hdm_Title_tab_product_Text = (Text)uiComponentElements[19].componentList[0];
                hdm_Prod_icon_Image = (Image)uiComponentElements[20].componentList[0];
                hdm_Info_product_own_Text = (Text)uiComponentElements[21].componentList[0];
                hdm_Info_prod_today_Text = (Text)uiComponentElements[22].componentList[0];
                hdm_Btn_to_nav_target_a_Button = (Button)uiComponentElements[23].componentList[0];
                hdm_Btn_to_nav_target_b_Button = (Button)uiComponentElements[24].componentList[0];
                // The Copper, Silver and Gold Texts end the list at indices 25, 26 and 27.
                hdm_CopperNum_Text = (Text)uiComponentElements[25].componentList[0];
                hdm_SilverNum_Text = (Text)uiComponentElements[26].componentList[0];
                hdm_GoldNum_Text = (Text)uiComponentElements[27].componentList[0];
            }
        }
    }
}
