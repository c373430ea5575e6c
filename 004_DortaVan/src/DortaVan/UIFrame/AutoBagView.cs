/*
 * Binds twenty-one public widget fields from the list returned by HDMUI.UI.GetUIComponents(): a
 * ScrollRect, RectTransforms, Buttons, Texts, three Toggles, an Image and a GridLayoutGroup. Each
 * field takes componentList[0] of the element whose index equals its place in the declaration
 * list, so the list needs elements 0 through 20 in exactly this order. Nothing is read when the
 * list is null.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //背包
    public class AutoBagView:UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public RectTransform hdm_MoveBg_RectTransform;
        public Button hdm_BackBtn_Button;
        public Text hdm_SilverNum_Text;
        public Button hdm_GoldBg_Button;
        public Text hdm_GoldNum_Text;
        /// <summary>
        /// The three Toggles sit at consecutive elements 6, 7 and 8. Inserting a widget before them
        /// in the list moves all three and every field after them.
        /// </summary>
        public Toggle hdm_ItemToggle_Toggle;
        public Toggle hdm_ComToggle_Toggle;
        public Toggle hdm_ActiveToggle_Toggle;
        public RectTransform hdm_InfoBg_RectTransform;
        public Text hdm_Name_Text;
        public Image hdm_QuaBg_Image;
        public Text hdm_Qua_Text;
        public Text hdm_InfoDes_Text;
        public Button hdm_IndBtn_Button;
        public Button hdm_ExchangeBtn_Button;
        public Button hdm_StoreBtn_Button;
        public Text hdm_InfoNum_Text;
        public Button hdm_UseBtn_Button;
        public Button hdm_CastBtn_Button;
        public GridLayoutGroup hdm_Content_GridLayoutGroup;
        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // This only checks for null. A non-null list with fewer than 21 elements still throws
            // at the first index past its end, after the earlier fields have already been set.
            if (uiComponentElements != null)
            {
                hdm_ScrollView_ScrollRect = (ScrollRect)uiComponentElements[0].componentList[0];
                hdm_MoveBg_RectTransform = (RectTransform)uiComponentElements[1].componentList[0];
                hdm_BackBtn_Button = (Button)uiComponentElements[2].componentList[0];
                hdm_SilverNum_Text = (Text)uiComponentElements[3].componentList[0];
                hdm_GoldBg_Button = (Button)uiComponentElements[4].componentList[0];
                hdm_GoldNum_Text = (Text)uiComponentElements[5].componentList[0];
                hdm_ItemToggle_Toggle = (Toggle)uiComponentElements[6].componentList[0];
                hdm_ComToggle_Toggle = (Toggle)uiComponentElements[7].componentList[0];
                hdm_ActiveToggle_Toggle = (Toggle)uiComponentElements[8].componentList[0];
                hdm_InfoBg_RectTransform = (RectTransform)uiComponentElements[9].componentList[0];
                hdm_Name_Text = (Text)uiComponentElements[10].componentList[0];
                hdm_QuaBg_Image = (Image)uiComponentElements[11].componentList[0];
                hdm_Qua_Text = (Text)uiComponentElements[12].componentList[0];
                hdm_InfoDes_Text = (Text)uiComponentElements[13].componentList[0];
                hdm_IndBtn_Button = (Button)uiComponentElements[14].componentList[0];
                hdm_ExchangeBtn_Button = (Button)uiComponentElements[15].componentList[0];
                hdm_StoreBtn_Button = (Button)uiComponentElements[16].componentList[0];
                hdm_InfoNum_Text = (Text)uiComponentElements[17].componentList[0];
                hdm_UseBtn_Button = (Button)uiComponentElements[18].componentList[0];
                hdm_CastBtn_Button = (Button)uiComponentElements[19].componentList[0];
                // Index 20 is the last one read, so the list must hold at least 21 elements. A
                // component of another type here throws InvalidCastException instead of leaving
                // the field null.
                hdm_Content_GridLayoutGroup = (GridLayoutGroup)uiComponentElements[20].componentList[0];
            }
        }
    }
}
