/*
 * Binds a main view from slot 0 of entries 0 to 9 of HDMUI.UI.GetUIComponents: a root
 * RectTransform, back Button, ScrollRect, three Toggles, content RectTransform, two Texts and one
 * more Button.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNanGuoMainView : UIFrameComponent
	{
		public RectTransform valvivo_SyroLorMainView_RectTransform;
		public Button valvivo_Btn_back_Button;
		public ScrollRect valvivo_Svc_list_ScrollRect;
		public Toggle valvivo_Toggle1_Toggle;
		public Toggle valvivo_Toggle2_Toggle;
		public Toggle valvivo_Toggle3_Toggle;
		public RectTransform valvivo_Content_RectTransform;
		public Text valvivo_User_name_Text;
		public Text valvivo_UserIdText_Text;
		public Button valvivo_ShiWanButton_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// A null list leaves the fields unchanged. Unlike the cart and payment views, entry 2
			// here supplies only the ScrollRect and no LayoutElement is read.
			if (MUIComponents != null)
			{
				valvivo_SyroLorMainView_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_Btn_back_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_Svc_list_ScrollRect = (ScrollRect)MUIComponents[2].componentList[0];
				valvivo_Toggle1_Toggle = (Toggle)MUIComponents[3].componentList[0];
				valvivo_Toggle2_Toggle = (Toggle)MUIComponents[4].componentList[0];
				valvivo_Toggle3_Toggle = (Toggle)MUIComponents[5].componentList[0];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[6].componentList[0];
				// User_name and UserIdText are both Text, so swapping entries 7 and 8 in the list
				// would bind each field to the other's component without an exception.
				valvivo_User_name_Text = (Text)MUIComponents[7].componentList[0];
				valvivo_UserIdText_Text = (Text)MUIComponents[8].componentList[0];
				valvivo_ShiWanButton_Button = (Button)MUIComponents[9].componentList[0];
			}
		}
	}
}
