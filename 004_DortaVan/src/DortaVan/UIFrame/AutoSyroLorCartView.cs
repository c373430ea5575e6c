/*
 * Binds a cart view to public fields from the HDMUI.UI.GetUIComponents list by fixed position. The
 * fields are a root RectTransform, a ScrollRect with its LayoutElement, a content RectTransform,
 * buttons for address, delete and payment, four Toggles and a total Text. Each cast throws if the
 * list entry holds another type, and a null list leaves every field unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNanGuoCartView : UIFrameComponent
	{
		public RectTransform valvivo_SyroLorCartView_RectTransform;
		public Button valvivo_Btn_back_Button;
		public ScrollRect valvivo_Svc_list_ScrollRect;
		public LayoutElement valvivo_Svc_list_LayoutElement;
		public RectTransform valvivo_Content_RectTransform;
		public Button valvivo_Btn_select_address_Button;
		public Toggle valvivo_Toggle1_Toggle;
		public Toggle valvivo_Toggle2_Toggle;
		public Toggle valvivo_Toggle3_Toggle;
		public Button valvivo_Btn_delete_Button;
		public Button valvivo_Btn_to_payment_Button;
		public Toggle valvivo_Toggle_all_Toggle;
		public Text valvivo_Total_payment_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_SyroLorCartView_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_Btn_back_Button = (Button)MUIComponents[1].componentList[0];
				// Entry 2 supplies both the ScrollRect in slot 0 and the LayoutElement in slot 1.
				valvivo_Svc_list_ScrollRect = (ScrollRect)MUIComponents[2].componentList[0];
				valvivo_Svc_list_LayoutElement = (LayoutElement)MUIComponents[2].componentList[1];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[3].componentList[0];
				valvivo_Btn_select_address_Button = (Button)MUIComponents[4].componentList[0];
				// Toggle1 to Toggle3 and Toggle_all share one type, so reordering entries 5, 6, 7
				// and 10 in the list would bind the wrong toggle without raising any error.
				valvivo_Toggle1_Toggle = (Toggle)MUIComponents[5].componentList[0];
				valvivo_Toggle2_Toggle = (Toggle)MUIComponents[6].componentList[0];
				valvivo_Toggle3_Toggle = (Toggle)MUIComponents[7].componentList[0];
				valvivo_Btn_delete_Button = (Button)MUIComponents[8].componentList[0];
				valvivo_Btn_to_payment_Button = (Button)MUIComponents[9].componentList[0];
				valvivo_Toggle_all_Toggle = (Toggle)MUIComponents[10].componentList[0];
				valvivo_Total_payment_Text = (Text)MUIComponents[11].componentList[0];
			}
		}
	}
}
