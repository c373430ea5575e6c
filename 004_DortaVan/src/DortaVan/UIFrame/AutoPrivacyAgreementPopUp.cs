/*
 * Binds the single back Button of a privacy agreement popup from slot 0 of entry 0 of
 * HDMUI.UI.GetUIComponents, when that list is not null.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPrivacyAgreementPopUp : UIFrameComponent
	{
		public Button valvivo_BackButton_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_BackButton_Button = (Button)MUIComponents[0].componentList[0];
			}
		}
	}
}
