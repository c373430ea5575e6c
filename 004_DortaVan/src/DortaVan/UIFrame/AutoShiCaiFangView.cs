using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the material workshop view, the largest here, with twenty-nine fields from
    /// twenty-eight elements.
    /// </summary>
    public class AutoShiCaiFangView : UIFrameComponent
    {
        public UnityEngine.RectTransform hdm_ShiCaiFangView_RectTransform;// "ShiCaiFangView"
        public UnityEngine.UI.Button hdm_Btn_back_Button;// "Btn_back"
        public UnityEngine.UI.Text hdm_Title_Text;// "Title"
        public UnityEngine.UI.Button hdm_Btn_add_gold_Button;// "Btn_add_gold"
        public UnityEngine.UI.Text hdm_Info_prod_rate_Text;// "Info_prod_rate"
        public UnityEngine.UI.Button hdm_Btn_howto_play_Button;// "Btn_howto_play"
        public UnityEngine.UI.Button hdm_Btn_previous_building_Button;// "Btn_previous_building"
        public UnityEngine.UI.Button hdm_Btn_next_building_Button;// "Btn_next_building"
        public UnityEngine.UI.Toggle hdm_Toggle_menke_Toggle;// "Toggle_menke"
        public UnityEngine.UI.Toggle hdm_Toggle_product_Toggle;// "Toggle_product"
        public UnityEngine.UI.Button hdm_Btn_a_Button;// "Btn_a"
        public UnityEngine.UI.Button hdm_Btn_b_Button;// "Btn_b"
        public UnityEngine.UI.Button hdm_Btn_c_Button;// "Btn_c"
        public UnityEngine.UI.Button hdm_Btn_d_Button;// "Btn_d"
        public UnityEngine.UI.Button hdm_Btn_e_Button;// "Btn_e"
        public UnityEngine.UI.ScrollRect hdm_Svc_list_ScrollRect;// "Svc_list"
        public UnityEngine.UI.LayoutElement hdm_Svc_list_LayoutElement;// "Svc_list"
        public UnityEngine.RectTransform hdm_Content_RectTransform;// "Content"
        public UnityEngine.RectTransform hdm_Panel_menke_RectTransform;// "Panel_menke"
        public UnityEngine.RectTransform hdm_Panel_product_RectTransform;// "Panel_product"
        public UnityEngine.UI.Text hdm_Title_tab_product_Text;// "Title_tab_product"
        public UnityEngine.UI.Image hdm_Prod_icon_Image;// "Prod_icon"
        public UnityEngine.UI.Text hdm_Info_product_own_Text;// "Info_product_own"
        public UnityEngine.UI.Text hdm_Info_prod_today_Text;// "Info_prod_today"
        public UnityEngine.UI.Button hdm_Btn_to_nav_target_a_Button;// "Btn_to_nav_target_a"
        public UnityEngine.UI.Button hdm_Btn_to_nav_target_b_Button;// "Btn_to_nav_target_b"
        public UnityEngine.UI.Text hdm_CopperNum_Text;// "CopperNum"
        public UnityEngine.UI.Text hdm_SilverNum_Text;// "SilverNum"
        public UnityEngine.UI.Text hdm_GoldNum_Text;// "GoldNum"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves all fields unassigned. A list shorter than twenty-eight elements
            // throws partway, after some fields are already set.
            if (uiComponentElements != null)
            {
                hdm_ShiCaiFangView_RectTransform = (UnityEngine.RectTransform)uiComponentElements[0].componentList[0]; //"ShiCaiFangView"cs
                hdm_Btn_back_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"Btn_back"cs
                hdm_Title_Text = (UnityEngine.UI.Text)uiComponentElements[2].componentList[0]; //"Title"cs
                hdm_Btn_add_gold_Button = (UnityEngine.UI.Button)uiComponentElements[3].componentList[0]; //"Btn_add_gold"cs
                hdm_Info_prod_rate_Text = (UnityEngine.UI.Text)uiComponentElements[4].componentList[0]; //"Info_prod_rate"cs
                hdm_Btn_howto_play_Button = (UnityEngine.UI.Button)uiComponentElements[5].componentList[0]; //"Btn_howto_play"cs
                hdm_Btn_previous_building_Button = (UnityEngine.UI.Button)uiComponentElements[6].componentList[0]; //"Btn_previous_building"cs
                hdm_Btn_next_building_Button = (UnityEngine.UI.Button)uiComponentElements[7].componentList[0]; //"Btn_next_building"cs
                hdm_Toggle_menke_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[8].componentList[0]; //"Toggle_menke"cs
                hdm_Toggle_product_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[9].componentList[0]; //"Toggle_product"cs
                // Buttons a to e take consecutive slots 10 to 14. The letter order must match the
                // element order.
                hdm_Btn_a_Button = (UnityEngine.UI.Button)uiComponentElements[10].componentList[0]; //"Btn_a"cs
                hdm_Btn_b_Button = (UnityEngine.UI.Button)uiComponentElements[11].componentList[0]; //"Btn_b"cs
                hdm_Btn_c_Button = (UnityEngine.UI.Button)uiComponentElements[12].componentList[0]; //"Btn_c"cs
                hdm_Btn_d_Button = (UnityEngine.UI.Button)uiComponentElements[13].componentList[0]; //"Btn_d"cs
                hdm_Btn_e_Button = (UnityEngine.UI.Button)uiComponentElements[14].componentList[0]; //"Btn_e"cs
                // Element 15 holds a ScrollRect at 0 and a LayoutElement at 1, so one element
                // feeds two fields.
                hdm_Svc_list_ScrollRect = (UnityEngine.UI.ScrollRect)uiComponentElements[15].componentList[0]; //"Svc_list"cs
                hdm_Svc_list_LayoutElement = (UnityEngine.UI.LayoutElement)uiComponentElements[15].componentList[1]; //"Svc_list"cs
                // From here on each slot is one below its field position, because element 15
                // supplied two fields.
                hdm_Content_RectTransform = (UnityEngine.RectTransform)uiComponentElements[16].componentList[0]; //"Content"cs
                hdm_Panel_menke_RectTransform = (UnityEngine.RectTransform)uiComponentElements[17].componentList[0]; //"Panel_menke"cs
                hdm_Panel_product_RectTransform = (UnityEngine.RectTransform)uiComponentElements[18].componentList[0]; //"Panel_product"cs
                hdm_Title_tab_product_Text = (UnityEngine.UI.Text)uiComponentElements[19].componentList[0]; //"Title_tab_product"cs
                hdm_Prod_icon_Image = (UnityEngine.UI.Image)uiComponentElements[20].componentList[0]; //"Prod_icon"cs
                hdm_Info_product_own_Text = (UnityEngine.UI.Text)uiComponentElements[21].componentList[0]; //"Info_product_own"cs
                hdm_Info_prod_today_Text = (UnityEngine.UI.Text)uiComponentElements[22].componentList[0]; //"Info_prod_today"cs
                hdm_Btn_to_nav_target_a_Button = (UnityEngine.UI.Button)uiComponentElements[23].componentList[0]; //"Btn_to_nav_target_a"cs
                hdm_Btn_to_nav_target_b_Button = (UnityEngine.UI.Button)uiComponentElements[24].componentList[0]; //"Btn_to_nav_target_b"cs
                // The currency texts at 25, 26 and 27 are bound copper, silver, gold. The last
                // slot is 27.
                hdm_CopperNum_Text = (UnityEngine.UI.Text)uiComponentElements[25].componentList[0]; //"CopperNum"cs
                hdm_SilverNum_Text = (UnityEngine.UI.Text)uiComponentElements[26].componentList[0]; //"SilverNum"cs
                hdm_GoldNum_Text = (UnityEngine.UI.Text)uiComponentElements[27].componentList[0]; //"GoldNum"cs
            }
        }
    }
}
