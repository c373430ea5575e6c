/*
 * Binds a play description view's back Button and two RectTransforms, a toggle root and a content
 * root. They come from slot 0 of entries 0 to 2 of HDMUI.UI.GetUIComponents, and nothing is
 * assigned when the list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPlayDescView : UIFrameComponent
	{
		public Button valvivo_BackButton_Button;
		public RectTransform valvivo_ToggleRoot_RectTransform;
		public RectTransform valvivo_Content_RectTransform;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_BackButton_Button = (Button)MUIComponents[0].componentList[0];
				valvivo_ToggleRoot_RectTransform = (RectTransform)MUIComponents[1].componentList[0];
				valvivo_Content_RectTransform = (RectTransform)MUIComponents[2].componentList[0];
			}
		}
	}
}
