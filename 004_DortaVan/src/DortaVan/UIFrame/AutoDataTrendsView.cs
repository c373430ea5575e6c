/*
 * Binds 26 widgets for a view with ten item toggles, two day toggles, four image and number-text
 * pairs, three more texts, a scroll view, a background and a back button. SetComponents reads
 * elements 0 to 25 of the HDMUI.UI.GetUIComponents list and assigns the first component of each to
 * the field declared in the same position. The list's order is therefore the only link between a
 * widget and its field.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDataTrendsView : UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public RectTransform hdm_Bg_RectTransform;
        public Button hdm_BackBtn_Button;
        /// <summary>
        /// Item toggles 2 to 5 occupy elements 3 to 6, and toggles 21 to 24 occupy elements 7 to
        /// 10. Toggles 18 and 19 come last, at elements 24 and 25, not next to these.
        /// </summary>
        public Toggle hdm_Item2Toggle_Toggle;
        public Toggle hdm_Item3Toggle_Toggle;
        public Toggle hdm_Item4Toggle_Toggle;
        public Toggle hdm_Item5Toggle_Toggle;
        public Toggle hdm_Item21Toggle_Toggle;
        public Toggle hdm_Item22Toggle_Toggle;
        public Toggle hdm_Item23Toggle_Toggle;
        public Toggle hdm_Item24Toggle_Toggle;
        /// <summary>
        /// Each image and number-text pair is interleaved. Pair N uses element 9+2N for the image
        /// and 10+2N for the text, so pair 3 reads element 15 for CurSelImage3 and element 16 for
        /// NumText3.
        /// </summary>
        public Image hdm_CurSelImage1_Image;
        public Text hdm_NumText1_Text;
        public Image hdm_CurSelImage2_Image;
        public Text hdm_NumText2_Text;
        public Image hdm_CurSelImage3_Image;
        public Text hdm_NumText3_Text;
        public Image hdm_CurSelImage4_Image;
        public Text hdm_NumText4_Text;
        public Toggle hdm_TodayToggle_Toggle;
        public Toggle hdm_YesterdayToggle_Toggle;
        public Text hdm_DayText_Text;
        public Text hdm_DescText1_Text;
        public Text hdm_DescText3_Text;
        public Toggle hdm_Item18Toggle_Toggle;
        public Toggle hdm_Item19Toggle_Toggle;
        /// <summary>
        /// The list must have at least 26 elements. The final read is list[25], and a shorter list
        /// throws there after the earlier fields have already been set.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // With a null list none of the 26 fields is touched.
            if(list != null)
            {
                this.hdm_ScrollView_ScrollRect = (ScrollRect)list[0].componentList[0];
                this.hdm_Bg_RectTransform = (RectTransform)list[1].componentList[0];
                this.hdm_BackBtn_Button = (Button)list[2].componentList[0];
                this.hdm_Item2Toggle_Toggle = (Toggle)list[3].componentList[0];
                this.hdm_Item3Toggle_Toggle = (Toggle)list[4].componentList[0];
                this.hdm_Item4Toggle_Toggle = (Toggle)list[5].componentList[0];
                this.hdm_Item5Toggle_Toggle = (Toggle)list[6].componentList[0];
                this.hdm_Item21Toggle_Toggle = (Toggle)list[7].componentList[0];
                this.hdm_Item22Toggle_Toggle = (Toggle)list[8].componentList[0];
                this.hdm_Item23Toggle_Toggle = (Toggle)list[9].componentList[0];
                this.hdm_Item24Toggle_Toggle = (Toggle)list[10].componentList[0];
                this.hdm_CurSelImage1_Image = (Image)list[11].componentList[0];
                this.hdm_NumText1_Text = (Text)list[12].componentList[0];
                this.hdm_CurSelImage2_Image = (Image)list[13].componentList[0];
                this.hdm_NumText2_Text = (Text)list[14].componentList[0];
                this.hdm_CurSelImage3_Image = (Image)list[15].componentList[0];
                this.hdm_NumText3_Text = (Text)list[16].componentList[0];
                this.hdm_CurSelImage4_Image = (Image)list[17].componentList[0];
                this.hdm_NumText4_Text = (Text)list[18].componentList[0];
                // The day toggles sit at elements 19 and 20, right after the last image and text
                // pair (17 and 18).
                this.hdm_TodayToggle_Toggle = (Toggle)list[19].componentList[0];
                this.hdm_YesterdayToggle_Toggle = (Toggle)list[20].componentList[0];
                this.hdm_DayText_Text = (Text)list[21].componentList[0];
                this.hdm_DescText1_Text = (Text)list[22].componentList[0];
                this.hdm_DescText3_Text = (Text)list[23].componentList[0];
                // These two toggles take the final elements, 24 and 25, after the description
                // texts.
                this.hdm_Item18Toggle_Toggle = (Toggle)list[24].componentList[0];
                this.hdm_Item19Toggle_Toggle = (Toggle)list[25].componentList[0];
            }
        }
    }
}
