/*
 * Binds an address list view and its add-address panel to public fields by position. SetComponents
 * reads 14 entries from HDMUI.UI.GetUIComponents, casting slot 0 of each componentList to the
 * field's Unity UI type. Entry 3 also supplies slot 1. A null list returns without assigning
 * anything.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNanGuoAddressesView : UIFrameComponent
	{
		public RectTransform valvivo_SyroLorAddressesView_RectTransform;
		public Button valvivo_Btn_back_Button;
		public Button valvivo_Btn_back_1_Button;
		public ScrollRect valvivo_Svc_list_ScrollRect;
		public LayoutElement valvivo_Svc_list_LayoutElement;
		public RectTransform valvivo_Content_RectTransform;
		public Button valvivo_Btn_add_address_Button;
		public Button valvivo_Btn_add_address_1_Button;
		public RectTransform valvivo_Panel_add_address_RectTransform;
		public Button valvivo_Btn_close_add_address_panel_Button;
		public InputField valvivo_InputField_A_InputField;
		public InputField valvivo_InputField_B_InputField;
		public InputField valvivo_InputField_C_InputField;
		public Button valvivo_Btn_confirm_Button;
		public Button valvivo_Btn_mask_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_SyroLorAddressesView_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_Btn_back_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_Btn_back_1_Button = (Button)MUIComponents[2].componentList[0];
				// Entry 3 holds both the ScrollRect and its LayoutElement, which is why 15 fields
				// come from only 14 entries.
				valvivo_Svc_list_ScrollRect = (ScrollRect)MUIComponents[3].componentList[0];
				valvivo_Svc_list_LayoutElement = (LayoutElement)MUIComponents[3].componentList[1];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[4].componentList[0];
				valvivo_Btn_add_address_Button = (Button)MUIComponents[5].componentList[0];
				valvivo_Btn_add_address_1_Button = (Button)MUIComponents[6].componentList[0];
				valvivo_Panel_add_address_RectTransform = (RectTransform)MUIComponents[7].componentList[0];
				valvivo_Btn_close_add_address_panel_Button = (Button)MUIComponents[8].componentList[0];
				// The three InputFields occupy entries 9 to 11 in A, B, C order. Because all three
				// share one type, swapping them in the list would swap which field each feeds
				// without any exception.
				valvivo_InputField_A_InputField = (InputField)MUIComponents[9].componentList[0];
				valvivo_InputField_B_InputField = (InputField)MUIComponents[10].componentList[0];
				valvivo_InputField_C_InputField = (InputField)MUIComponents[11].componentList[0];
				// Entries 12 and 13 are the last. A list with exactly 13 entries would fill every
				// field except the mask Button, then throw.
				valvivo_Btn_confirm_Button = (Button)MUIComponents[12].componentList[0];
				valvivo_Btn_mask_Button = (Button)MUIComponents[13].componentList[0];
			}
		}
	}
}
