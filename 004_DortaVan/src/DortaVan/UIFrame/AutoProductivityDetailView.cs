/*
 * Binds a productivity detail view's background RectTransform, back Button and six number Texts
 * from slot 0 of entries 0 to 7 of HDMUI.UI.GetUIComponents, skipping assignment on a null list.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoProductivityDetailView : UIFrameComponent
	{
		public RectTransform valvivo_BgImage_RectTransform;
		public Text valvivo_NumText1_Text;
		public Button valvivo_BackButton_Button;
		public Text valvivo_NumText2_Text;
		public Text valvivo_NumText3_Text;
		public Text valvivo_NumText4_Text;
		public Text valvivo_NumText5_Text;
		public Text valvivo_NumText6_Text;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			if (MUIComponents != null)
			{
				// The back Button sits at entry 2, between NumText1 and NumText2, so the NumText
				// numbers don't map to entries by one fixed offset: NumText1 is entry 1, but
				// NumText2 is entry 3.
				valvivo_BgImage_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_NumText1_Text = (Text)MUIComponents[1].componentList[0];
				valvivo_BackButton_Button = (Button)MUIComponents[2].componentList[0];
				valvivo_NumText2_Text = (Text)MUIComponents[3].componentList[0];
				valvivo_NumText3_Text = (Text)MUIComponents[4].componentList[0];
				valvivo_NumText4_Text = (Text)MUIComponents[5].componentList[0];
				valvivo_NumText5_Text = (Text)MUIComponents[6].componentList[0];
				valvivo_NumText6_Text = (Text)MUIComponents[7].componentList[0];
			}
		}
	}
}
