/*
 * Binds a description panel's root RectTransform, back Button and body Text from slot 0 of entries
 * 0, 1 and 2 of HDMUI.UI.GetUIComponents; a null list leaves all three fields unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPlayDescriptionPanel : UIFrameComponent
	{
		public RectTransform valvivo_PlayDescriptionPanel_RectTransform;
		public Button valvivo_BackBtn_Button;
		public Text valvivo_Text_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				valvivo_PlayDescriptionPanel_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_BackBtn_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_Text_Text = (Text)MUIComponents[2].componentList[0];
			}
		}
	}
}
