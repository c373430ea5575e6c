/*
 * Binds a settings view from entries 0 to 9 of HDMUI.UI.GetUIComponents by fixed position. The
 * fields are a root RectTransform, avatar Button, ScrollRect with LayoutElement, content
 * RectTransform, three Toggles, two Buttons and a name Text.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNanGuoSettingsView : UIFrameComponent
	{
		public RectTransform valvivo_SyroLorSettingsView_RectTransform;
		public Button valvivo_Avatar_Button;
		public ScrollRect valvivo_Svc_list_ScrollRect;
		public LayoutElement valvivo_Svc_list_LayoutElement;
		public RectTransform valvivo_Content_RectTransform;
		public Toggle valvivo_Toggle1_Toggle;
		public Toggle valvivo_Toggle2_Toggle;
		public Toggle valvivo_Toggle3_Toggle;
		public Button valvivo_Btn_addresses_Button;
		public Button valvivo_Btn_settings_Button;
		public Text valvivo_Name_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// A null list skips every assignment. A list that ends before index 9 throws and
			// leaves the later fields untouched.
			if (MUIComponents != null)
			{
				valvivo_SyroLorSettingsView_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_Avatar_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_Svc_list_ScrollRect = (ScrollRect)MUIComponents[2].componentList[0];
				// Entry 2 supplies two components while every other entry supplies only slot 0, so
				// 11 fields come from 10 entries.
				valvivo_Svc_list_LayoutElement = (LayoutElement)MUIComponents[2].componentList[1];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[3].componentList[0];
				// Toggle1 to Toggle3 at entries 4 to 6 share one type, so the casts cannot catch a
				// change in their order within the list.
				valvivo_Toggle1_Toggle = (Toggle)MUIComponents[4].componentList[0];
				valvivo_Toggle2_Toggle = (Toggle)MUIComponents[5].componentList[0];
				valvivo_Toggle3_Toggle = (Toggle)MUIComponents[6].componentList[0];
				valvivo_Btn_addresses_Button = (Button)MUIComponents[7].componentList[0];
				valvivo_Btn_settings_Button = (Button)MUIComponents[8].componentList[0];
				valvivo_Name_Text = (Text)MUIComponents[9].componentList[0];
			}
		}
	}
}
