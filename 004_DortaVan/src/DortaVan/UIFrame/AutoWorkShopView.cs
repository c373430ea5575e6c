/*
 * Binds eighteen UI references for a workshop screen from fifteen elements of the list returned by
 * HDMUI.UI.GetUIComponents(). Most elements supply one component, but elements 6, 7 and 8 each
 * supply two, a RectTransform at position 0 and a Button at position 1, which is why there are
 * more fields than elements. Each of the three Menke slots ends up with a RectTransform, a Button,
 * a placeholder name Text and a name Text.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoWorkShopView : UIFrameComponent {

		public RectTransform hdm_WorkShopView_RectTransform;
		public Button hdm_Btn_back_Button;
		public Image hdm_Bg_Image;
		public Text hdm_Title_Text;
		public Text hdm_Info_hint_no_possession_Text;
		public ScrollRect hdm_ScrollView_ScrollRect;
		public RectTransform hdm_Menke0_RectTransform;
		public Button hdm_Menke0_Button;
		public RectTransform hdm_Menke1_RectTransform;
		public Button hdm_Menke1_Button;
		public RectTransform hdm_Menke2_RectTransform;
		public Button hdm_Menke2_Button;
		public Text hdm_Info_placeholder_name_m0_Text;
		public Text hdm_Info_placeholder_name_m1_Text;
		public Text hdm_Info_placeholder_name_m2_Text;
		public Text hdm_Menke0_name_Text;
		public Text hdm_Menke1_name_Text;
		public Text hdm_Menke2_name_Text;

		/// <summary>
		/// Assigns nothing when the list is null; otherwise it expects at least fifteen elements.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_WorkShopView_RectTransform = (RectTransform)componentElements[0].componentList[0];
				hdm_Btn_back_Button = (Button)componentElements[1].componentList[0];
				hdm_Bg_Image = (Image)componentElements[2].componentList[0];
				hdm_Title_Text = (Text)componentElements[3].componentList[0];
				hdm_Info_hint_no_possession_Text = (Text)componentElements[4].componentList[0];
				hdm_ScrollView_ScrollRect = (ScrollRect)componentElements[5].componentList[0];
				// Element 6 holds two components: componentList[0] becomes the RectTransform and
				// componentList[1] the Button, and storing them the other way round would make
				// both casts fail.
				hdm_Menke0_RectTransform = (RectTransform)componentElements[6].componentList[0];
				hdm_Menke0_Button = (Button)componentElements[6].componentList[1];
				hdm_Menke1_RectTransform = (RectTransform)componentElements[7].componentList[0];
				hdm_Menke1_Button = (Button)componentElements[7].componentList[1];
				hdm_Menke2_RectTransform = (RectTransform)componentElements[8].componentList[0];
				hdm_Menke2_Button = (Button)componentElements[8].componentList[1];
				// The placeholder name Texts for m0 to m2 sit in elements 9 to 11, and the name
				// Texts sit in elements 12 to 14, one per element.
				hdm_Info_placeholder_name_m0_Text = (Text)componentElements[9].componentList[0];
				hdm_Info_placeholder_name_m1_Text = (Text)componentElements[10].componentList[0];
				hdm_Info_placeholder_name_m2_Text = (Text)componentElements[11].componentList[0];
				hdm_Menke0_name_Text = (Text)componentElements[12].componentList[0];
				hdm_Menke1_name_Text = (Text)componentElements[13].componentList[0];
				hdm_Menke2_name_Text = (Text)componentElements[14].componentList[0];
			}
		}
	}
}
