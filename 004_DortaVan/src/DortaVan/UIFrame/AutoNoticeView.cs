/*
 * Binds a notice view's close Button and description Text from entries 0 and 1 of
 * HDMUI.UI.GetUIComponents, leaving both fields unchanged when that list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNoticeView : UIFrameComponent
	{
		public Button valvivo_CloseBtn_Button;
		public Text valvivo_DescText_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_CloseBtn_Button = (Button)MUIComponents[0].componentList[0];
				valvivo_DescText_Text = (Text)MUIComponents[1].componentList[0];
			}
		}
	}
}
