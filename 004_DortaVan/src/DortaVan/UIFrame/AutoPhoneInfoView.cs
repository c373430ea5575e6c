/*
 * Binds a phone info view's back Button and phone Text from entries 0 and 1 of
 * HDMUI.UI.GetUIComponents; a null list leaves both fields as they were.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPhoneInfoView : UIFrameComponent
	{
		public Button valvivo_BackButton_Button;
		public Text valvivo_PhoneText_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_BackButton_Button = (Button)MUIComponents[0].componentList[0];
				valvivo_PhoneText_Text = (Text)MUIComponents[1].componentList[0];
			}
		}
	}
}
