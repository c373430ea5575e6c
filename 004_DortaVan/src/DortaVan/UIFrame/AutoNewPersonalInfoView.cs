/*
 * Binds the widgets of a profile screen to public fields by position. SetComponents asks
 * HDMUI.UI.GetUIComponents for a list of UIComponentElement entries. It copies items out of each
 * entry's componentList by fixed index and casts each one to its Unity UI type. The list must
 * exist and be ordered to match these indexes when SetComponents runs. If the call returns null,
 * the method returns without touching any field.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
	public class AutoNewPersonalInfoView : UIFrameComponent
	{
		/// <summary>
		/// SetComponents assigns every field below; until it runs with a non-null list, they keep
		/// whatever values they already held.
		/// </summary>
		public Button valvivo_BackButton_Button;
		public Button valvivo_GFWZButton_Button;
		public Button valvivo_GZPTButton_Button;
		public Button valvivo_AboutButton_Button;
		public Button valvivo_SettingButton_Button;
		public Button valvivo_RealNameButton_Button;
		public Button valvivo_HelpButton_Button;
		public Button valvivo_ShengWangDescButton_Button;
		public Text valvivo_ShengWangText_Text;
		public Button valvivo_UserIdText_Button;
		public Text valvivo_UserIdText_Text;
		public Button valvivo_ChangeNameButton_Button;
		public Text valvivo_UserNameText_Text;
		public Image valvivo_HeadImage_Image;
		public Button valvivo_HeadImage_Button;
		public Button valvivo_DescBgImageButton_Button;
		public RectTransform valvivo_DescBgImageButton_RectTransform;
		public Button valvivo_ZXZHButton_Button;
		public Button valvivo_PTGGButton_Button;
		public Button valvivo_YQHYButton_Button;
		public Button valvivo_YSZCButton_Button;
		public Button valvivo_YHXYButton_Button;

		public void SetComponents()
		{
			List<UIComponentElement> MUIComponents = HDMUI.UI.GetUIComponents();
			// A null list skips all assignments, so no field is cleared or changed.
			if (MUIComponents != null)
			{
				// Each line reads a fixed slot, so inserting or reordering an element in the
				// source list shifts every later field. A slot holding a different type throws
				// InvalidCastException. A list shorter than 19 entries throws at the first missing
				// index.
				valvivo_BackButton_Button = (Button)MUIComponents[0].componentList[0];
				valvivo_GFWZButton_Button = (Button)MUIComponents[1].componentList[0];
				valvivo_GZPTButton_Button = (Button)MUIComponents[2].componentList[0];
				valvivo_AboutButton_Button = (Button)MUIComponents[3].componentList[0];
				valvivo_SettingButton_Button = (Button)MUIComponents[4].componentList[0];
				valvivo_RealNameButton_Button = (Button)MUIComponents[5].componentList[0];
				valvivo_HelpButton_Button = (Button)MUIComponents[6].componentList[0];
				valvivo_ShengWangDescButton_Button = (Button)MUIComponents[7].componentList[0];
				valvivo_ShengWangText_Text = (Text)MUIComponents[8].componentList[0];
				// Entry 9 carries two components, a Button in slot 0 and a Text in slot 1, so one
				// entry feeds both UserIdText fields.
				valvivo_UserIdText_Button = (Button)MUIComponents[9].componentList[0];
				valvivo_UserIdText_Text = (Text)MUIComponents[9].componentList[1];
				valvivo_ChangeNameButton_Button = (Button)MUIComponents[10].componentList[0];
				valvivo_UserNameText_Text = (Text)MUIComponents[11].componentList[0];
				// Entries 12 and 13 also hold two components each; swapping their order inside
				// componentList would make these casts throw.
				valvivo_HeadImage_Image = (Image)MUIComponents[12].componentList[0];
				valvivo_HeadImage_Button = (Button)MUIComponents[12].componentList[1];
				valvivo_DescBgImageButton_Button = (Button)MUIComponents[13].componentList[0];
				valvivo_DescBgImageButton_RectTransform = (RectTransform)MUIComponents[13].componentList[1];
				valvivo_ZXZHButton_Button = (Button)MUIComponents[14].componentList[0];
				valvivo_PTGGButton_Button = (Button)MUIComponents[15].componentList[0];
				valvivo_YQHYButton_Button = (Button)MUIComponents[16].componentList[0];
				valvivo_YSZCButton_Button = (Button)MUIComponents[17].componentList[0];
				valvivo_YHXYButton_Button = (Button)MUIComponents[18].componentList[0];
			}
		}
	}
}
