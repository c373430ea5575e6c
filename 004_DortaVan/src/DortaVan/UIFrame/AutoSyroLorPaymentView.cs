/*
 * Binds a payment view to public fields by position in the list from HDMUI.UI.GetUIComponents. The
 * fields are a root RectTransform, back Button, ScrollRect with LayoutElement, content
 * RectTransform, total Text, address and pay Buttons, and three Texts for name, phone and address.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNanGuoPaymentView : UIFrameComponent
	{
		public RectTransform valvivo_SyroLorPaymentView_RectTransform;
		public Button valvivo_Btn_back_Button;
		public ScrollRect valvivo_Svc_list_ScrollRect;
		public LayoutElement valvivo_Svc_list_LayoutElement;
		public RectTransform valvivo_Content_RectTransform;
		public Text valvivo_Total_payment_Text;
		public Button valvivo_Btn_select_address_Button;
		public Button valvivo_Btn_pay_Button;
		public Text valvivo_Name_Text;
		public Text valvivo_Phone_Text;
		public Text valvivo_Address_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// With a null list nothing is assigned; otherwise entries 0 to 9 must all exist, or
			// the first missing one throws.
			if (MUIComponents != null)
			{
				valvivo_SyroLorPaymentView_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_Btn_back_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_Svc_list_ScrollRect = (ScrollRect)MUIComponents[2].componentList[0];
				// Slot 1 of entry 2 is read for the LayoutElement, so that entry's componentList
				// needs at least two items.
				valvivo_Svc_list_LayoutElement = (LayoutElement)MUIComponents[2].componentList[1];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[3].componentList[0];
				valvivo_Total_payment_Text = (Text)MUIComponents[4].componentList[0];
				valvivo_Btn_select_address_Button = (Button)MUIComponents[5].componentList[0];
				valvivo_Btn_pay_Button = (Button)MUIComponents[6].componentList[0];
				// Name, Phone and Address are same-typed Texts at entries 7 to 9; their order in
				// the list alone decides which field gets which.
				valvivo_Name_Text = (Text)MUIComponents[7].componentList[0];
				valvivo_Phone_Text = (Text)MUIComponents[8].componentList[0];
				valvivo_Address_Text = (Text)MUIComponents[9].componentList[0];
			}
		}
	}
}
