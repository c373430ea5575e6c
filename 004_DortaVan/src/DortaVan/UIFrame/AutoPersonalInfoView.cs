/*
 * Binds a personal info screen to public fields by position: several number Texts, profile fields,
 * and four change-image buttons. SetComponents takes the list from HDMUI.UI.GetUIComponents and,
 * for each of 26 entries, casts slots of its componentList to the declared Unity UI type. Only the
 * entry and slot indexes decide which field gets which widget, not the field order here. A null
 * list leaves every field as it was.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoPersonalInfoView : UIFrameComponent
	{
		public RectTransform valvivo_BgImage_RectTransform;
		public Text valvivo_CoinNum_Text;
		public Text valvivo_SilverNum_Text;
		public Text valvivo_GoldNum_Text;
		public Button valvivo_GoldDetailButton_Button;
		public Button valvivo_BackButton_Button;
		public Button valvivo_SSZLButton_Button;
		public Text valvivo_UserNameText_Text;
		public Text valvivo_UserIdText_Text;
		public Button valvivo_UserIdText_Button;
		public Button valvivo_ChangeNameButton_Button;
		public Image valvivo_HeadImage_Image;
		public Button valvivo_HeadImage_Button;
		public Text valvivo_FangRongDuText_Text;
		public Text valvivo_ShengWangText_Text;
		public Button valvivo_ShengWangDescButton_Button;
		public Text valvivo_ShuiShouNum_Text;
		public Button valvivo_DuiHuanButton_Button;
		public Button valvivo_SettingButton_Button;
		public Button valvivo_RealNameButton_Button;
		public Button valvivo_HelpButton_Button;
		public RectTransform valvivo_DescBgImageButton_RectTransform;
		public Button valvivo_DescBgImageButton_Button;
		public Button valvivo_GoldBg_Button;
		public Image valvivo_AniImage_Image;
		public Button valvivo_ChangeImageButton1_Button;
		public Button valvivo_ChangeImageButton2_Button;
		public Button valvivo_ChangeImageButton3_Button;
		public Button valvivo_ChangeImageButton4_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// The 26 entries are indexed 0 to 25. A shorter list throws
			// ArgumentOutOfRangeException partway through, leaving earlier fields set and later
			// ones untouched.
			if (MUIComponents != null)
			{
				valvivo_BgImage_RectTransform = (RectTransform)MUIComponents[0].componentList[0];
				valvivo_CoinNum_Text = (Text)MUIComponents[1].componentList[0];
				valvivo_SilverNum_Text = (Text)MUIComponents[2].componentList[0];
				valvivo_GoldNum_Text = (Text)MUIComponents[3].componentList[0];
				valvivo_GoldDetailButton_Button = (Button)MUIComponents[4].componentList[0];
				valvivo_BackButton_Button = (Button)MUIComponents[5].componentList[0];
				valvivo_SSZLButton_Button = (Button)MUIComponents[6].componentList[0];
				valvivo_UserNameText_Text = (Text)MUIComponents[7].componentList[0];
				// Entry 8 holds the Text in slot 0 and the Button in slot 1. This is the reverse
				// of the user id entry in AutoNewPersonalInfoView, so the two views need their
				// lists built in different orders.
				valvivo_UserIdText_Text = (Text)MUIComponents[8].componentList[0];
				valvivo_UserIdText_Button = (Button)MUIComponents[8].componentList[1];
				valvivo_ChangeNameButton_Button = (Button)MUIComponents[9].componentList[0];
				// Entry 10 likewise holds an Image in slot 0, then a Button in slot 1.
				valvivo_HeadImage_Image = (Image)MUIComponents[10].componentList[0];
				valvivo_HeadImage_Button = (Button)MUIComponents[10].componentList[1];
				valvivo_FangRongDuText_Text = (Text)MUIComponents[11].componentList[0];
				valvivo_ShengWangText_Text = (Text)MUIComponents[12].componentList[0];
				valvivo_ShengWangDescButton_Button = (Button)MUIComponents[13].componentList[0];
				valvivo_ShuiShouNum_Text = (Text)MUIComponents[14].componentList[0];
				valvivo_DuiHuanButton_Button = (Button)MUIComponents[15].componentList[0];
				valvivo_SettingButton_Button = (Button)MUIComponents[16].componentList[0];
				valvivo_RealNameButton_Button = (Button)MUIComponents[17].componentList[0];
				valvivo_HelpButton_Button = (Button)MUIComponents[18].componentList[0];
				// Entry 19 puts the RectTransform before the Button; a Button in slot 0 would
				// throw InvalidCastException here.
				valvivo_DescBgImageButton_RectTransform = (RectTransform)MUIComponents[19].componentList[0];
				valvivo_DescBgImageButton_Button = (Button)MUIComponents[19].componentList[1];
				valvivo_GoldBg_Button = (Button)MUIComponents[20].componentList[0];
				valvivo_AniImage_Image = (Image)MUIComponents[21].componentList[0];
				// The four change-image buttons take consecutive entries 22 to 25, so adding a
				// fifth means adding entry 26 to the list as well.
				valvivo_ChangeImageButton1_Button = (Button)MUIComponents[22].componentList[0];
				valvivo_ChangeImageButton2_Button = (Button)MUIComponents[23].componentList[0];
				valvivo_ChangeImageButton3_Button = (Button)MUIComponents[24].componentList[0];
				valvivo_ChangeImageButton4_Button = (Button)MUIComponents[25].componentList[0];
			}
		}
	}
}
