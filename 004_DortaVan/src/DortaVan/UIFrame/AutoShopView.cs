using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the shop view's eighteen widgets, one component per element, at indices 0 to 17.
    /// </summary>
    public class AutoShopView : UIFrameComponent
    {
        public UnityEngine.RectTransform hdm_ShopView_RectTransform;// "ShopView"
        public UnityEngine.UI.Text hdm_SilverNum_Text;// "SilverNum"
        public UnityEngine.UI.Button hdm_GoldBg_Button;// "GoldBg"
        public UnityEngine.UI.Text hdm_GoldNum_Text;// "GoldNum"
        public UnityEngine.UI.Button hdm_BackBtn_Button;// "BackBtn"
        public UnityEngine.UI.Button hdm_OrderBtn_Button;// "OrderBtn"
        public UnityEngine.UI.Toggle hdm_MateBtn_Toggle;// "MateBtn"
        public UnityEngine.UI.Toggle hdm_IndBtn_Toggle;// "IndBtn"
        public UnityEngine.UI.Button hdm_SelectBtn_Button;// "SelectBtn"
        public UnityEngine.UI.Button hdm_SelectBg_Button;// "SelectBg"
        public UnityEngine.UI.Button hdm_IssueBtn_Button;// "IssueBtn"
        public global::MyScroll hdm_ShopScroll_MyScroll;// "ShopScroll"
        public UnityEngine.UI.Text hdm_IssueText_Text;// "IssueText"
        public UnityEngine.UI.Button hdm_BuyOrSaleBtn_Button;// "BuyOrSaleBtn"
        public UnityEngine.UI.Toggle hdm_StoreBtn_Toggle;// "StoreBtn"
        public UnityEngine.UI.Toggle hdm_ShopBtn_Toggle;// "ShopBtn"
        public UnityEngine.UI.Toggle hdm_SaleBtn_Toggle;// "SaleBtn"
        public UnityEngine.UI.Toggle hdm_BuyBtn_Toggle;// "BuyBtn"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves all fields unset. A short list throws after binding the earlier
            // slots.
            if (uiComponentElements != null)
            {
                hdm_ShopView_RectTransform = (UnityEngine.RectTransform)uiComponentElements[0].componentList[0]; //"ShopView"cs
                hdm_SilverNum_Text = (UnityEngine.UI.Text)uiComponentElements[1].componentList[0]; //"SilverNum"cs
                hdm_GoldBg_Button = (UnityEngine.UI.Button)uiComponentElements[2].componentList[0]; //"GoldBg"cs
                hdm_GoldNum_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"GoldNum"cs
                hdm_BackBtn_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"BackBtn"cs
                hdm_OrderBtn_Button = (UnityEngine.UI.Button)uiComponentElements[5].componentList[0]; //"OrderBtn"cs
                // MateBtn and IndBtn are Toggles despite the Btn suffix, so slots 6 and 7 must
                // hold Toggle components.
                hdm_MateBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[6].componentList[0]; //"MateBtn"cs
                hdm_IndBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[7].componentList[0]; //"IndBtn"cs
                hdm_SelectBtn_Button = (UnityEngine.UI.Button)uiComponentElements[8].componentList[0]; //"SelectBtn"cs
                hdm_SelectBg_Button = (UnityEngine.UI.Button)uiComponentElements[9].componentList[0]; //"SelectBg"cs
                hdm_IssueBtn_Button = (UnityEngine.UI.Button)uiComponentElements[10].componentList[0]; //"IssueBtn"cs
                // Slot 11 must hold the project's MyScroll type.
                hdm_ShopScroll_MyScroll = (global::MyScroll)uiComponentElements[11].componentList[0]; //"ShopScroll"cs
                hdm_IssueText_Text = (UnityEngine.UI.Text)uiComponentElements[12].componentList[0]; //"IssueText"cs
                hdm_BuyOrSaleBtn_Button = (UnityEngine.UI.Button)uiComponentElements[13].componentList[0]; //"BuyOrSaleBtn"cs
                // The four toggles at 14 to 17 are the last slots. Adding elements before them
                // shifts their indices.
                hdm_StoreBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[14].componentList[0]; //"StoreBtn"cs
                hdm_ShopBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[15].componentList[0]; //"ShopBtn"cs
                hdm_SaleBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[16].componentList[0]; //"SaleBtn"cs
                hdm_BuyBtn_Toggle = (UnityEngine.UI.Toggle)uiComponentElements[17].componentList[0]; //"BuyBtn"cs
            }
        }
    }
}
