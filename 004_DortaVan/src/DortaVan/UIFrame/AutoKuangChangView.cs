/*
 * Fills the public widget fields of one view from a list of UIComponentElement entries that
 * HDMUI.UI.GetUIComponents returns. Binding goes by position alone: entry k, slot 0, goes to the
 * k-th widget, and field names play no part in the lookup. Entry 15 is the exception, because it
 * supplies two components, so twenty-eight entries fill twenty-nine fields. The fields are written
 * only inside SetComponents, and each one holds null until something assigns it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// The class keeps no state other than these widget references, and it runs no logic beyond the
    /// binding in SetComponents.
    /// </summary>
    public class AutoKuangChangView : UIFrameComponent
    {
        /// <summary>
        /// hdm_KuangChangView
        /// </summary>
        public RectTransform hdm_KuangChangView_RectTransform;

        /// <summary>
        /// hdm_Btn_back
        /// </summary>
        public Button hdm_Btn_back_Button;

        /// <summary>
        /// hdm_Title
        /// </summary>
        public Text hdm_Title_Text;

        /// <summary>
        /// hdm_Btn_add_gold
        /// </summary>
        public Button hdm_Btn_add_gold_Button;

        /// <summary>
        /// hdm_Info_prod_rate
        /// </summary>
        public Text hdm_Info_prod_rate_Text;

        /// <summary>
        /// hdm_Btn_howto_play
        /// </summary>
        public Button hdm_Btn_howto_play_Button;

        /// <summary>
        /// hdm_Btn_previous_building
        /// </summary>
        public Button hdm_Btn_previous_building_Button;

        /// <summary>
        /// hdm_Btn_next_building
        /// </summary>
        public Button hdm_Btn_next_building_Button;

        /// <summary>
        /// hdm_Toggle_menke
        /// </summary>
        public Toggle hdm_Toggle_menke_Toggle;

        /// <summary>
        /// hdm_Toggle_product
        /// </summary>
        public Toggle hdm_Toggle_product_Toggle;

        /// <summary>
        /// hdm_Btn_a
        /// </summary>
        public Button hdm_Btn_a_Button;

        /// <summary>
        /// hdm_Btn_b
        /// </summary>
        public Button hdm_Btn_b_Button;

        /// <summary>
        /// hdm_Btn_c
        /// </summary>
        public Button hdm_Btn_c_Button;

        /// <summary>
        /// hdm_Btn_d
        /// </summary>
        public Button hdm_Btn_d_Button;

        /// <summary>
        /// hdm_Btn_e
        /// </summary>
        public Button hdm_Btn_e_Button;

        /// <summary>
        /// hdm_Svc_list
        /// </summary>
        public ScrollRect hdm_Svc_list_ScrollRect;

        /// <summary>
        /// hdm_Svc_list
        /// </summary>
        public LayoutElement hdm_Svc_list_LayoutElement;

        /// <summary>
        /// hdm_Content
        /// </summary>
        public RectTransform hdm_Content_RectTransform;

        /// <summary>
        /// hdm_Panel_menke
        /// </summary>
        public RectTransform hdm_Panel_menke_RectTransform;

        /// <summary>
        /// hdm_Panel_product
        /// </summary>
        public RectTransform hdm_Panel_product_RectTransform;

        /// <summary>
        /// hdm_Title_tab_product
        /// </summary>
        public Text hdm_Title_tab_product_Text;

        /// <summary>
        /// hdm_Prod_icon
        /// </summary>
        public Image hdm_Prod_icon_Image;

        /// <summary>
        /// hdm_Info_product_own
        /// </summary>
        public Text hdm_Info_product_own_Text;

        /// <summary>
        /// hdm_Info_prod_today
        /// </summary>
        public Text hdm_Info_prod_today_Text;

        /// <summary>
        /// hdm_Btn_to_nav_target_a
        /// </summary>
        public Button hdm_Btn_to_nav_target_a_Button;

        /// <summary>
        /// hdm_Btn_to_nav_target_b
        /// </summary>
        public Button hdm_Btn_to_nav_target_b_Button;

        /// <summary>
        /// hdm_CopperNum
        /// </summary>
        public Text hdm_CopperNum_Text;

        /// <summary>
        /// hdm_SilverNum
        /// </summary>
        public Text hdm_SilverNum_Text;

        /// <summary>
        /// hdm_GoldNum
        /// </summary>
        public Text hdm_GoldNum_Text;

        /// <summary>
        /// This method is virtual, so a derived view can replace it. An override that never runs
        /// this body leaves every field at its previous value.
        /// </summary>
        public virtual void SetComponents()
        {
         	// The list is fetched again on every call, so the fields point at whatever HDMUI.UI
         	// returns at that moment. Entry k must describe this view's k-th widget, or the
         	// assignments below land on the wrong objects.
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list skips all binding. A non-null list is never checked for length, so a
		    // list of 10 entries binds the fields for entries 0 to 9 and then components[10]
		    // throws ArgumentOutOfRangeException, leaving the later fields unchanged.
		    if (components != null)
		    {
                // Each cast uses as, so a slot that holds a different component type gives null
                // instead of throwing. For example, a Button in entry 0 would silently set the
                // RectTransform field to null.
                hdm_KuangChangView_RectTransform = components[0].componentList[0] as RectTransform;
                hdm_Btn_back_Button = components[1].componentList[0] as Button;
                hdm_Title_Text = components[2].componentList[0] as Text;
                hdm_Btn_add_gold_Button = components[3].componentList[0] as Button;
                hdm_Info_prod_rate_Text = components[4].componentList[0] as Text;
                hdm_Btn_howto_play_Button = components[5].componentList[0] as Button;
                hdm_Btn_previous_building_Button = components[6].componentList[0] as Button;
                hdm_Btn_next_building_Button = components[7].componentList[0] as Button;
                hdm_Toggle_menke_Toggle = components[8].componentList[0] as Toggle;
                hdm_Toggle_product_Toggle = components[9].componentList[0] as Toggle;
                hdm_Btn_a_Button = components[10].componentList[0] as Button;
                hdm_Btn_b_Button = components[11].componentList[0] as Button;
                hdm_Btn_c_Button = components[12].componentList[0] as Button;
                hdm_Btn_d_Button = components[13].componentList[0] as Button;
                hdm_Btn_e_Button = components[14].componentList[0] as Button;
                // Entry 15 carries two components: slot 0 must be the ScrollRect and slot 1 the
                // LayoutElement. The order inside that entry's componentList matters as much as
                // the entry index does.
                hdm_Svc_list_ScrollRect = components[15].componentList[0] as ScrollRect;
                hdm_Svc_list_LayoutElement = components[15].componentList[1] as LayoutElement;
                // From here on, each entry index is one less than the field's declared position,
                // because entry 15 filled two fields.
                hdm_Content_RectTransform = components[16].componentList[0] as RectTransform;
                hdm_Panel_menke_RectTransform = components[17].componentList[0] as RectTransform;
                hdm_Panel_product_RectTransform = components[18].componentList[0] as RectTransform;
                hdm_Title_tab_product_Text = components[19].componentList[0] as Text;
                hdm_Prod_icon_Image = components[20].componentList[0] as Image;
                hdm_Info_product_own_Text = components[21].componentList[0] as Text;
                hdm_Info_prod_today_Text = components[22].componentList[0] as Text;
                hdm_Btn_to_nav_target_a_Button = components[23].componentList[0] as Button;
                hdm_Btn_to_nav_target_b_Button = components[24].componentList[0] as Button;
                // Entries 25 to 27 feed the Copper, Silver and Gold number texts. Entry 27 is the
                // highest index read, so the list needs at least twenty-eight entries for this
                // method to finish.
                hdm_CopperNum_Text = components[25].componentList[0] as Text;
                hdm_SilverNum_Text = components[26].componentList[0] as Text;
                hdm_GoldNum_Text = components[27].componentList[0] as Text;
            }
        }
    }
}
