/*
 * Binds a prize pool record view to public fields by position in the list from
 * HDMUI.UI.GetUIComponents. The fields are two ScrollRects, seven Texts, a back Button and two
 * RectTransforms. Every field comes from slot 0 of its own entry, indexes 0 to 11, and is cast to
 * its declared type.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPrizePoolRecordView : UIFrameComponent
	{
		public ScrollRect valvivo_ScrollView_ScrollRect;
		public Button valvivo_BackButton_Button;
		public Text valvivo_MaturityTimeText_Text;
		public Text valvivo_TeamNameText_Text;
		public Text valvivo_LastNum_Text;
		public Text valvivo_LastNum1_Text;
		public Text valvivo_BindManageNumText_Text;
		public Text valvivo_NoBindManageNumText_Text;
		public Text valvivo_LastNum2_Text;
		public ScrollRect valvivo_PersonalScrollView_ScrollRect;
		public RectTransform valvivo_RewardCeil_RectTransform;
		public RectTransform valvivo_RewardContent_RectTransform;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// A null list skips every assignment. A list of fewer than 12 entries throws after
			// filling the fields before the missing index.
			if (MUIComponents != null)
			{
				valvivo_ScrollView_ScrollRect = (ScrollRect)MUIComponents[0].componentList[0];
				valvivo_BackButton_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_MaturityTimeText_Text = (Text)MUIComponents[2].componentList[0];
				valvivo_TeamNameText_Text = (Text)MUIComponents[3].componentList[0];
				valvivo_LastNum_Text = (Text)MUIComponents[4].componentList[0];
				valvivo_LastNum1_Text = (Text)MUIComponents[5].componentList[0];
				valvivo_BindManageNumText_Text = (Text)MUIComponents[6].componentList[0];
				valvivo_NoBindManageNumText_Text = (Text)MUIComponents[7].componentList[0];
				valvivo_LastNum2_Text = (Text)MUIComponents[8].componentList[0];
				// The second ScrollRect sits at entry 9, after the block of Texts, so inserting an
				// entry among them in the list would misalign this cast.
				valvivo_PersonalScrollView_ScrollRect = (ScrollRect)MUIComponents[9].componentList[0];
				valvivo_RewardCeil_RectTransform = (RectTransform)MUIComponents[10].componentList[0];
				valvivo_RewardContent_RectTransform = (RectTransform)MUIComponents[11].componentList[0];
			}
		}
	}
}
