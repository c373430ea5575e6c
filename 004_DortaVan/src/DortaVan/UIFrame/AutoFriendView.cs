/*
 * Holds typed references to the widgets of one view: silver and gold texts, many buttons, a parent
 * head image and name, and two four-text earnings groups. SetComponents reads
 * HDMUI.UI.GetUIComponents and assigns fields by element index 0 to 28. Unlike most views,
 * elements 10, 20, 25 and 26 each supply two components, read from positions 0 and 1. The field
 * declaration order does not follow the element order, so the indices in SetComponents, not the
 * field list, define how fields map to elements.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoFriendView : UIFrameComponent
    {
        public Text hdm_SilverNum_Text;
        public Text hdm_GoldNum_Text;
        public Button hdm_BackButton_Button;
        public Button hdm_DescButton_Button;
        public Text hdm_CanTiXianText_Text;
        public Button hdm_TiXianButton_Button;
        public Text hdm_MyDiZiNumText_Text;
        public Image hdm_ParentHeadImage_Image;
        public Text hdm_ParentNameText_Text;
        public Button hdm_CallParentButton_Button;
        /// <summary>
        /// Filled from the same element as hdm_GetEarningButton1_Button, position 1.
        /// </summary>
        public RectTransform hdm_GetEarningButton1_RectTransform;
        public Text hdm_OverviewText_Text;
        public Button hdm_XiaJiLiuYan_Button;
        public Button hdm_RankButton_Button;
        public Text hdm_TodayNewAddText_Text;
        public Button hdm_MyDiZiButton_Button;
        public Text hdm_DiZiShouYiText1_Text;
        public Text hdm_DiZiShouYiText2_Text;
        public Text hdm_DiZiShouYiText3_Text;
        public Text hdm_DiZiShouYiText4_Text;
        public Button hdm_OpenQuDaoButton_Button;
        /// <summary>
        /// Shares element 20 with hdm_OpenQuDaoButton_Button.
        /// </summary>
        public Text hdm_OpenQuDaoButton_Text;
        public Text hdm_QuDaoShouYiText1_Text;
        public Text hdm_QuDaoShouYiText2_Text;
        public Text hdm_QuDaoShouYiText3_Text;
        public Text hdm_QuDaoShouYiText4_Text;
        public RectTransform hdm_GetEarningButton3_RectTransform;
        public Button hdm_GetEarningButton2_Button;
        public RectTransform hdm_GetEarningButton2_RectTransform;
        public Button hdm_GetEarningButton1_Button;
        public Button hdm_GetEarningButton3_Button;
        public Button hdm_MyRevenueButton_Button;
        public Button hdm_QuDaoRevenueButton_Button;

        /// <summary>
        /// A null list leaves every field unchanged. A list with fewer than 29 elements, or a
        /// componentList shorter than two at a paired element, throws partway through and leaves
        /// the earlier fields assigned.
        /// </summary>
        public virtual void SetComponents()
        {
            // Most elements are read at position 0 only. The paired ones below depend on the order
            // of components within that element.
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_SilverNum_Text = (Text)elements[0].componentList[0];
                hdm_GoldNum_Text = (Text)elements[1].componentList[0];
                hdm_BackButton_Button = (Button)elements[2].componentList[0];
                hdm_DescButton_Button = (Button)elements[3].componentList[0];
                hdm_CanTiXianText_Text = (Text)elements[4].componentList[0];
                hdm_TiXianButton_Button = (Button)elements[5].componentList[0];
                hdm_MyDiZiNumText_Text = (Text)elements[6].componentList[0];
                hdm_ParentHeadImage_Image = (Image)elements[7].componentList[0];
                hdm_ParentNameText_Text = (Text)elements[8].componentList[0];
                hdm_CallParentButton_Button = (Button)elements[9].componentList[0];
                // Element 10 gives the Button at position 0 and the RectTransform at position 1,
                // so both fields refer to parts of one element.
                hdm_GetEarningButton1_Button = (Button)elements[10].componentList[0];
                hdm_GetEarningButton1_RectTransform = (RectTransform)elements[10].componentList[1];
                hdm_OverviewText_Text = (Text)elements[11].componentList[0];
                hdm_XiaJiLiuYan_Button = (Button)elements[12].componentList[0];
                hdm_RankButton_Button = (Button)elements[13].componentList[0];
                hdm_TodayNewAddText_Text = (Text)elements[14].componentList[0];
                hdm_MyDiZiButton_Button = (Button)elements[15].componentList[0];
                // Elements 16 to 19 fill the first four-text earnings group, in order. Elements 21
                // to 24 fill the second group below.
                hdm_DiZiShouYiText1_Text = (Text)elements[16].componentList[0];
                hdm_DiZiShouYiText2_Text = (Text)elements[17].componentList[0];
                hdm_DiZiShouYiText3_Text = (Text)elements[18].componentList[0];
                hdm_DiZiShouYiText4_Text = (Text)elements[19].componentList[0];
                // Element 20 is reversed relative to element 10: the Button comes from position 1
                // and the Text from position 0. Swapping these indices makes both casts throw.
                hdm_OpenQuDaoButton_Button = (Button)elements[20].componentList[1];
                hdm_OpenQuDaoButton_Text = (Text)elements[20].componentList[0];
                hdm_QuDaoShouYiText1_Text = (Text)elements[21].componentList[0];
                hdm_QuDaoShouYiText2_Text = (Text)elements[22].componentList[0];
                hdm_QuDaoShouYiText3_Text = (Text)elements[23].componentList[0];
                hdm_QuDaoShouYiText4_Text = (Text)elements[24].componentList[0];
                // Element 25 follows the same Button-first layout as element 10.
                hdm_GetEarningButton2_Button = (Button)elements[25].componentList[0];
                hdm_GetEarningButton2_RectTransform = (RectTransform)elements[25].componentList[1];
                // Element 26 is reversed again: the RectTransform is at position 0 and the Button
                // at position 1.
                hdm_GetEarningButton3_RectTransform = (RectTransform)elements[26].componentList[0];
                hdm_GetEarningButton3_Button = (Button)elements[26].componentList[1];
                hdm_MyRevenueButton_Button = (Button)elements[27].componentList[0];
                // Element 28 is the last index read, so the list needs at least 29 elements.
                hdm_QuDaoRevenueButton_Button = (Button)elements[28].componentList[0];
            }
        }

    }
}
