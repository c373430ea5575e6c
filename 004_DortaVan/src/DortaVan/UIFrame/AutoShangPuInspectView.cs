using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the shop inspect view. Some elements carry more than one component, and those are read
    /// from componentList by a second index.
    /// </summary>
    public class AutoShangPuInspectView : UIFrameComponent
    {
        public UnityEngine.RectTransform hdm_ShangPuInspectView_RectTransform;// "ShangPuInspectView"
        public UnityEngine.UI.Button hdm_Btn_close_Button;// "Btn_close"
        public UnityEngine.UI.Text hdm_Title_Text;// "Title"
        public UnityEngine.UI.Image hdm_Icon_rank_Image;// "Icon_rank"
        public UnityEngine.UI.Text hdm_Info_rank_Text;// "Info_rank"
        public UnityEngine.UI.Text hdm_Info_menke_name_Text;// "Info_menke_name"
        public TMPro.TextMeshProUGUI hdm_Info_self_promote_TextMeshProUGUI;// "Info_self_promote"
        public UnityEngine.UI.Image hdm_Icon_product_Image;// "Icon_product"
        public UnityEngine.UI.Text hdm_Info_prod_rate_Text;// "Info_prod_rate"
        public UnityEngine.UI.Image hdm_Avatar_Image;// "Avatar"
        public UnityEngine.Animator hdm_Avatar_Animator;// "Avatar"
        public UnityEngine.UI.Text hdm_Info_desc_Text;// "Info_desc"
        public UnityEngine.UI.Button hdm_Btn_apply_Button;// "Btn_apply"
        public UnityEngine.UI.Text hdm_Info_end_time_desc_Text;// "Info_end_time_desc"
        public UnityEngine.UI.Button hdm_Btn_to_supervisor_or_buy_energy_Button;// "Btn_to_supervisor_or_buy_energy"
        public UnityEngine.UI.Text hdm_Btn_to_supervisor_or_buy_energy_Text;// "Btn_to_supervisor_or_buy_energy"
        public UnityEngine.UI.Image hdm_Mask_Image;// "Mask"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // With a null list no field is set, so callers must not assume the bindings exist
            // after this call.
            if (uiComponentElements != null)
            {
                hdm_ShangPuInspectView_RectTransform = (UnityEngine.RectTransform)uiComponentElements[0].componentList[0]; //"ShangPuInspectView"cs
                hdm_Btn_close_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"Btn_close"cs
                hdm_Title_Text = (UnityEngine.UI.Text)uiComponentElements[2].componentList[0]; //"Title"cs
                hdm_Icon_rank_Image = (UnityEngine.UI.Image)uiComponentElements[3].componentList[0]; //"Icon_rank"cs
                hdm_Info_rank_Text = (UnityEngine.UI.Text)uiComponentElements[4].componentList[0]; //"Info_rank"cs
                hdm_Info_menke_name_Text = (UnityEngine.UI.Text)uiComponentElements[5].componentList[0]; //"Info_menke_name"cs
                hdm_Info_self_promote_TextMeshProUGUI = (TMPro.TextMeshProUGUI)uiComponentElements[6].componentList[0]; //"Info_self_promote"cs
                hdm_Icon_product_Image = (UnityEngine.UI.Image)uiComponentElements[7].componentList[0]; //"Icon_product"cs
                hdm_Info_prod_rate_Text = (UnityEngine.UI.Text)uiComponentElements[8].componentList[0]; //"Info_prod_rate"cs
                // Element 9 holds two components, an Image at 0 and an Animator at 1. Both fields
                // come from the same element, which is why one index appears twice.
                hdm_Avatar_Image = (UnityEngine.UI.Image)uiComponentElements[9].componentList[0]; //"Avatar"cs
                // Needs componentList to hold at least two entries for element 9, or indexing
                // throws.
                hdm_Avatar_Animator = (UnityEngine.Animator)uiComponentElements[9].componentList[1]; //"Avatar"cs
                hdm_Info_desc_Text = (UnityEngine.UI.Text)uiComponentElements[10].componentList[0]; //"Info_desc"cs
                hdm_Btn_apply_Button = (UnityEngine.UI.Button)uiComponentElements[11].componentList[0]; //"Btn_apply"cs
                hdm_Info_end_time_desc_Text = (UnityEngine.UI.Text)uiComponentElements[12].componentList[0]; //"Info_end_time_desc"cs
                // Element 13 supplies both a Button at 0 and a Text at 1 under one name. Swapping
                // their order makes both casts fail.
                hdm_Btn_to_supervisor_or_buy_energy_Button = (UnityEngine.UI.Button)uiComponentElements[13].componentList[0]; //"Btn_to_supervisor_or_buy_energy"cs
                hdm_Btn_to_supervisor_or_buy_energy_Text = (UnityEngine.UI.Text)uiComponentElements[13].componentList[1]; //"Btn_to_supervisor_or_buy_energy"cs
                // The highest element index is 14, though seventeen fields are bound, because
                // elements 9 and 13 each supply two.
                hdm_Mask_Image = (UnityEngine.UI.Image)uiComponentElements[14].componentList[0]; //"Mask"cs
            }
        }
    }
}
