/*
 * Binds an order view's cancel Button, ScrollRect and three Toggles from the first five entries of
 * HDMUI.UI.GetUIComponents. Each is read from slot 0 of its componentList and cast to its type.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoOrderView : UIFrameComponent
	{
		public Button valvivo_CancelButton_Button;
		public ScrollRect valvivo_ScrollView_ScrollRect;
		public Toggle valvivo_WantSale_Toggle;
		public Toggle valvivo_WantBuy_Toggle;
		public Toggle valvivo_Normal_Toggle;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				// A null list skips assignment; a list with fewer than five entries throws at the
				// first missing index.
				valvivo_CancelButton_Button = (Button)MUIComponents[0].componentList[0];
				valvivo_ScrollView_ScrollRect = (ScrollRect)MUIComponents[1].componentList[0];
				valvivo_WantSale_Toggle = (Toggle)MUIComponents[2].componentList[0];
				valvivo_WantBuy_Toggle = (Toggle)MUIComponents[3].componentList[0];
				valvivo_Normal_Toggle = (Toggle)MUIComponents[4].componentList[0];
			}
		}
	}
}
