using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the shop list view. The three Menke entries each take a RectTransform and a Button
    /// from one element.
    /// </summary>
    public class AutoShangPuView : UIFrameComponent
    {
        public UnityEngine.RectTransform hdm_ShangPuView_RectTransform;// "ShangPuView"
        public UnityEngine.UI.Button hdm_Btn_back_Button;// "Btn_back"
        public UnityEngine.UI.Image hdm_Bg_Image;// "Bg"
        public UnityEngine.UI.Text hdm_Title_Text;// "Title"
        public UnityEngine.UI.Text hdm_Info_hint_no_possession_Text;// "Info_hint_no_possession"
        public UnityEngine.UI.ScrollRect hdm_ScrollView_ScrollRect;// "ScrollView"
        public UnityEngine.RectTransform hdm_Menke0_RectTransform;// "Menke0"
        public UnityEngine.UI.Button hdm_Menke0_Button;// "Menke0"
        public UnityEngine.RectTransform hdm_Menke1_RectTransform;// "Menke1"
        public UnityEngine.UI.Button hdm_Menke1_Button;// "Menke1"
        public UnityEngine.RectTransform hdm_Menke2_RectTransform;// "Menke2"
        public UnityEngine.UI.Button hdm_Menke2_Button;// "Menke2"
        public UnityEngine.UI.Toggle hdm_Toggle_add_max_Toggle;// "Toggle_add_max"
        public UnityEngine.UI.Text hdm_Info_placeholder_name_m0_Text;// "Info_placeholder_name_m0"
        public UnityEngine.UI.Text hdm_Info_placeholder_name_m1_Text;// "Info_placeholder_name_m1"
        public UnityEngine.UI.Text hdm_Info_placeholder_name_m2_Text;// "Info_placeholder_name_m2"
        public UnityEngine.UI.Text hdm_Menke0_name_Text;// "Menke0_name"
        public UnityEngine.UI.Text hdm_Menke1_name_Text;// "Menke1_name"
        public UnityEngine.UI.Text hdm_Menke2_name_Text;// "Menke2_name"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // If the list is null, every field is left untouched.
            if (uiComponentElements != null)
            {
                hdm_ShangPuView_RectTransform = (UnityEngine.RectTransform)uiComponentElements[0].componentList[0]; //"ShangPuView"cs
                hdm_Btn_back_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"Btn_back"cs
                hdm_Bg_Image = (UnityEngine.UI.Image)uiComponentElements[2].componentList[0]; //"Bg"cs
                hdm_Title_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"Title"cs
                hdm_Info_hint_no_possession_Text = (UnityEngine.UI.Text)uiComponentElements[4].componentList[0]; //"Info_hint_no_possession"cs
                hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)uiComponentElements[5].componentList[0]; //"ScrollView"cs
                // Elements 6, 7 and 8 each hold a RectTransform at component 0 and a Button at
                // component 1, so each needs at least two components.
                hdm_Menke0_RectTransform = (UnityEngine.RectTransform)uiComponentElements[6].componentList[0]; //"Menke0"cs
                hdm_Menke0_Button = (UnityEngine.UI.Button)uiComponentElements[6].componentList[1]; //"Menke0"cs
                hdm_Menke1_RectTransform = (UnityEngine.RectTransform)uiComponentElements[7].componentList[0]; //"Menke1"cs
                hdm_Menke1_Button = (UnityEngine.UI.Button)uiComponentElements[7].componentList[1]; //"Menke1"cs
                hdm_Menke2_RectTransform = (UnityEngine.RectTransform)uiComponentElements[8].componentList[0]; //"Menke2"cs
                hdm_Menke2_Button = (UnityEngine.UI.Button)uiComponentElements[8].componentList[1]; //"Menke2"cs
                hdm_Toggle_add_max_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[9].componentList[0]; //"Toggle_add_max"cs
                // The placeholder texts at 10 to 12 and the name texts at 13 to 15 follow the same
                // 0, 1, 2 order as the Menke elements.
                hdm_Info_placeholder_name_m0_Text = (UnityEngine.UI.Text)uiComponentElements[10].componentList[0]; //"Info_placeholder_name_m0"cs
                hdm_Info_placeholder_name_m1_Text = (UnityEngine.UI.Text)uiComponentElements[11].componentList[0]; //"Info_placeholder_name_m1"cs
                hdm_Info_placeholder_name_m2_Text = (UnityEngine.UI.Text)uiComponentElements[12].componentList[0]; //"Info_placeholder_name_m2"cs
                hdm_Menke0_name_Text = (UnityEngine.UI.Text)uiComponentElements[13].componentList[0]; //"Menke0_name"cs
                hdm_Menke1_name_Text = (UnityEngine.UI.Text)uiComponentElements[14].componentList[0]; //"Menke1_name"cs
                // The last element index is 15, sixteen elements for nineteen fields.
                hdm_Menke2_name_Text = (UnityEngine.UI.Text)uiComponentElements[15].componentList[0]; //"Menke2_name"cs
            }
        }
    }
}
