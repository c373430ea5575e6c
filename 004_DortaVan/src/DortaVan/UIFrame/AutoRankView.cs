/*AutoRankView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    /// <summary>
    /// Keeps references to the ranking screen's UI components, assigned by position from the shared
    /// component list in SetComponents.
    /// </summary>
    public class AutoRankView : UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public Image hdm_FirstIcon_Image;
        public Text hdm_FirstName_Text;
        public Text hdm_FirstNum_Text;
        public Image hdm_SecondIcon_Image;
        public Text hdm_SecondName_Text;
        public Text hdm_SecondNum_Text;
        public Image hdm_ThirdIcon_Image;
        public Text hdm_ThirdName_Text;
        public Text hdm_ThirdNum_Text;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Text hdm_MyRank_Text;
        public Image hdm_MyIcon_Image;
        public Text hdm_MyName_Text;
        public Text hdm_MyNum_Text;
        public Toggle hdm_InviteBtn_Toggle;
        public Toggle hdm_GetBtn_Toggle;
        public Button hdm_FirstBg_Button;
        public Button hdm_SecondBg_Button;
        public Button hdm_ThirdBg_Button;
        public Text hdm_Text_Text;
        public Text hdm_Des3_Text;
        public Text hdm_DescText_Text;
		

		/// <summary>
		/// Reads entries 0 through 22, taking the first component of each, so the list needs at
		/// least 23 entries in this order. A null list leaves every field as it was. A wrong type
		/// at any entry throws InvalidCastException at that line, after the earlier fields have
		/// been set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_BackBtn_Button = (Button)elements[0].componentList[0];
                    // Entries 1 to 9 come in three groups of icon, name and number for first,
                    // second and third place. For example, entry 4 is the second-place icon and
                    // entry 6 is its number.
                    hdm_FirstIcon_Image = (Image)elements[1].componentList[0];
                    hdm_FirstName_Text = (Text)elements[2].componentList[0];
                    hdm_FirstNum_Text = (Text)elements[3].componentList[0];
                    hdm_SecondIcon_Image = (Image)elements[4].componentList[0];
                    hdm_SecondName_Text = (Text)elements[5].componentList[0];
                    hdm_SecondNum_Text = (Text)elements[6].componentList[0];
                    hdm_ThirdIcon_Image = (Image)elements[7].componentList[0];
                    hdm_ThirdName_Text = (Text)elements[8].componentList[0];
                    hdm_ThirdNum_Text = (Text)elements[9].componentList[0];
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[10].componentList[0];
                    hdm_MyRank_Text = (Text)elements[11].componentList[0];
                    hdm_MyIcon_Image = (Image)elements[12].componentList[0];
                    hdm_MyName_Text = (Text)elements[13].componentList[0];
                    hdm_MyNum_Text = (Text)elements[14].componentList[0];
                    // Entries 15 and 16 are cast to Toggle even though their names end in Btn, so
                    // the objects there must carry Toggle components, not Button.
                    hdm_InviteBtn_Toggle = (Toggle)elements[15].componentList[0];
                    hdm_GetBtn_Toggle = (Toggle)elements[16].componentList[0];
                    // The three place backgrounds at entries 17 to 19 are Buttons, separate from
                    // the icon, name and number entries above.
                    hdm_FirstBg_Button = (Button)elements[17].componentList[0];
                    hdm_SecondBg_Button = (Button)elements[18].componentList[0];
                    hdm_ThirdBg_Button = (Button)elements[19].componentList[0];
                    hdm_Text_Text = (Text)elements[20].componentList[0];
                    hdm_Des3_Text = (Text)elements[21].componentList[0];
                    hdm_DescText_Text = (Text)elements[22].componentList[0];
            }
        }
    }
}
