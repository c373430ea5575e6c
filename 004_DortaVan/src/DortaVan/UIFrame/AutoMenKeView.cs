/*
 * Binds ten widgets of one view from the list that HDMUI.UI.GetUIComponents returns. Only entries
 * 0 to 3 and 14 to 17 are read, and entries 14 and 15 each yield two components, one per slot.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMenKeView : UIFrameComponent
    {
        /// <summary>
        /// hdm_MenKeView
        /// </summary>
        public RectTransform hdm_MenKeView_RectTransform;

        /// <summary>
        /// hdm_Btn_close
        /// </summary>
        public Button hdm_Btn_close_Button;

        /// <summary>
        /// hdm_Btn_add_gold
        /// </summary>
        public Button hdm_Btn_add_gold_Button;

        /// <summary>
        /// hdm_Info_prod_rate
        /// </summary>
        public Text hdm_Info_prod_rate_Text;

        /// <summary>
        /// hdm_Svc_list
        /// </summary>
        public ScrollRect hdm_Svc_list_ScrollRect;

        /// <summary>
        /// hdm_Svc_list
        /// </summary>
        public LayoutElement hdm_Svc_list_LayoutElement;

        /// <summary>
        /// hdm_Content_appropriate_menKe
        /// </summary>
        public RectTransform hdm_Content_appropriate_menKe_RectTransform;

        /// <summary>
        /// hdm_Content_appropriate_menKe
        /// </summary>
        public ToggleGroup hdm_Content_appropriate_menKe_ToggleGroup;

        /// <summary>
        /// hdm_Panel_menke
        /// </summary>
        public RectTransform hdm_Panel_menke_RectTransform;

        /// <summary>
        /// hdm_Content_menke_all
        /// </summary>
        public RectTransform hdm_Content_menke_all_RectTransform;

        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list leaves the fields as they were. Because entry 17 is read, the list needs
		    // at least eighteen entries even though only eight are read. With ten entries, the
		    // first four fields bind and components[14] then throws.
		    if (components != null)
		    {
                hdm_MenKeView_RectTransform = components[0].componentList[0] as RectTransform;
                hdm_Btn_close_Button = components[1].componentList[0] as Button;
                hdm_Btn_add_gold_Button = components[2].componentList[0] as Button;
                hdm_Info_prod_rate_Text = components[3].componentList[0] as Text;
                // The index jumps from 3 to 14, so the scroll list comes from entry 14, not entry
                // 4. Shifting these numbers would bind other objects to these fields, or null
                // through as.
                hdm_Svc_list_ScrollRect = components[14].componentList[0] as ScrollRect;
                hdm_Svc_list_LayoutElement = components[14].componentList[1] as LayoutElement;
                hdm_Content_appropriate_menKe_RectTransform = components[15].componentList[0] as RectTransform;
                // Entry 15 pairs a RectTransform in slot 0 with a ToggleGroup in slot 1.
                hdm_Content_appropriate_menKe_ToggleGroup = components[15].componentList[1] as ToggleGroup;
                hdm_Panel_menke_RectTransform = components[16].componentList[0] as RectTransform;
                hdm_Content_menke_all_RectTransform = components[17].componentList[0] as RectTransform;
            }
        }
    }
}
