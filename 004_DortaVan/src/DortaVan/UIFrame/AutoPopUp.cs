/*
 * Binds a popup's description Text, BackButton and SureButton from entries 0 to 2 of
 * HDMUI.UI.GetUIComponents by fixed position; with a null list nothing is assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPopUp : UIFrameComponent
	{
		public Text valvivo_DescText_Text;
		public Button valvivo_BackButton_Button;
		public Button valvivo_SureButton_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_DescText_Text = (Text)MUIComponents[0].componentList[0];
				valvivo_BackButton_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_SureButton_Button = (Button)MUIComponents[2].componentList[0];
			}
		}
	}
}
