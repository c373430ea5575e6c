/*
 * Binds the widgets of one view from the list that HDMUI.UI.GetUIComponents returns. Fifteen
 * entries fill seventeen fields, since entry 9 holds an Image plus an Animator and entry 13 holds
 * a Button plus a Text. One field is a TMPro.TextMeshProUGUI rather than a UnityEngine.UI Text, so
 * the component stored for it must be of that type. The fields keep their earlier values until
 * SetComponents runs with a non-null list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoMenKeInspectView : UIFrameComponent
    {
        /// <summary>
        /// hdm_MenKeInspectView
        /// </summary>
        public RectTransform hdm_MenKeInspectView_RectTransform;

        /// <summary>
        /// hdm_Btn_close
        /// </summary>
        public Button hdm_Btn_close_Button;

        /// <summary>
        /// hdm_Title
        /// </summary>
        public Text hdm_Title_Text;

        /// <summary>
        /// hdm_Icon_rank
        /// </summary>
        public Image hdm_Icon_rank_Image;

        /// <summary>
        /// hdm_Info_rank
        /// </summary>
        public Text hdm_Info_rank_Text;

        /// <summary>
        /// hdm_Info_menke_name
        /// </summary>
        public Text hdm_Info_menke_name_Text;

        /// <summary>
        /// hdm_Info_self_promote
        /// </summary>
        public TMPro.TextMeshProUGUI hdm_Info_self_promote_TextMeshProUGUI;

        /// <summary>
        /// hdm_Icon_product
        /// </summary>
        public Image hdm_Icon_product_Image;

        /// <summary>
        /// hdm_Info_prod_rate
        /// </summary>
        public Text hdm_Info_prod_rate_Text;

        /// <summary>
        /// hdm_Avatar
        /// </summary>
        public Image hdm_Avatar_Image;

        /// <summary>
        /// hdm_Avatar
        /// </summary>
        public Animator hdm_Avatar_Animator;

        /// <summary>
        /// hdm_Info_desc
        /// </summary>
        public Text hdm_Info_desc_Text;

        /// <summary>
        /// hdm_Btn_apply
        /// </summary>
        public Button hdm_Btn_apply_Button;

        /// <summary>
        /// hdm_Info_end_time_desc
        /// </summary>
        public Text hdm_Info_end_time_desc_Text;

        /// <summary>
        /// hdm_Btn_to_supervisor_or_buy_energy
        /// </summary>
        public Button hdm_Btn_to_supervisor_or_buy_energy_Button;

        /// <summary>
        /// hdm_Btn_to_supervisor_or_buy_energy
        /// </summary>
        public Text hdm_Btn_to_supervisor_or_buy_energy_Text;

        /// <summary>
        /// hdm_Mask
        /// </summary>
        public Image hdm_Mask_Image;

        /// <summary>
        /// This method is virtual; a derived view that overrides it without running this body keeps
        /// none of these bindings.
        /// </summary>
        public virtual void SetComponents()
        {
         	List<UIComponentElement> components = HDMUI.UI.GetUIComponents();
		    // A null list skips all binding. A non-null list needs at least fifteen entries,
		    // because components[14] is read last and a shorter list throws at its first missing
		    // index.
		    if (components != null)
		    {
                hdm_MenKeInspectView_RectTransform = components[0].componentList[0] as RectTransform;
                hdm_Btn_close_Button = components[1].componentList[0] as Button;
                hdm_Title_Text = components[2].componentList[0] as Text;
                hdm_Icon_rank_Image = components[3].componentList[0] as Image;
                hdm_Info_rank_Text = components[4].componentList[0] as Text;
                hdm_Info_menke_name_Text = components[5].componentList[0] as Text;
                // Entry 6 must hold a TMPro.TextMeshProUGUI; a legacy UI Text there makes as
                // return null instead of failing.
                hdm_Info_self_promote_TextMeshProUGUI = components[6].componentList[0] as TMPro.TextMeshProUGUI;
                hdm_Icon_product_Image = components[7].componentList[0] as Image;
                hdm_Info_prod_rate_Text = components[8].componentList[0] as Text;
                // Entry 9 holds two components for one widget, an Image in slot 0 and an Animator
                // in slot 1.
                hdm_Avatar_Image = components[9].componentList[0] as Image;
                hdm_Avatar_Animator = components[9].componentList[1] as Animator;
                hdm_Info_desc_Text = components[10].componentList[0] as Text;
                hdm_Btn_apply_Button = components[11].componentList[0] as Button;
                hdm_Info_end_time_desc_Text = components[12].componentList[0] as Text;
                // Entry 13 likewise pairs a Button in slot 0 with a Text in slot 1; reversing them
                // would make both casts return null.
                hdm_Btn_to_supervisor_or_buy_energy_Button = components[13].componentList[0] as Button;
                hdm_Btn_to_supervisor_or_buy_energy_Text = components[13].componentList[1] as Text;
                // After the two paired entries, the entry index is two less than the declared
                // position, so the mask image is the seventeenth field but reads entry 14.
                hdm_Mask_Image = components[14].componentList[0] as Image;
            }
        }
    }
}
