/*
 * Holds references to the warehouse screen: its root RectTransform, the silver and gold amount
 * texts, the gold-background and back buttons, four tab toggles and a shop scroll view.
 * SetComponents copies them, one per slot, from the list HDMUI.UI returns, so that list must
 * follow this field order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoStoreView 仓库界面</para>
    /// </summary>
    public class AutoStoreView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public RectTransform hdm_StoreView_RectTransform;

        public Text hdm_SilverNum_Text;

        public Button hdm_GoldBg_Button;

        public Text hdm_GoldNum_Text;

        public Button hdm_BackBtn_Button;

        public Toggle hdm_CoinBtn_Toggle;

        public Toggle hdm_ExchangeBtn_Toggle;

        public ScrollRect hdm_ShopScroll_ScrollRect;

        public Toggle hdm_StoreBtn_Toggle;

        public Toggle hdm_ShopBtn_Toggle;



        /// <summary>
        /// Ten slots, 0 to 9, are read, each from its componentList[0]. Because the method is
        /// virtual, a subclass can replace this mapping.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // When the list is null nothing is assigned, and the fields keep their earlier
            // references.
            if(list!=null)
            {
                hdm_StoreView_RectTransform = (UnityEngine.RectTransform)list[0].componentList[0];
                hdm_SilverNum_Text = (UnityEngine.UI.Text)list[1].componentList[0];
                hdm_GoldBg_Button = (UnityEngine.UI.Button)list[2].componentList[0];
                hdm_GoldNum_Text = (UnityEngine.UI.Text)list[3].componentList[0];
                hdm_BackBtn_Button = (UnityEngine.UI.Button)list[4].componentList[0];
                hdm_CoinBtn_Toggle = (UnityEngine.UI.Toggle)list[5].componentList[0];
                hdm_ExchangeBtn_Toggle = (UnityEngine.UI.Toggle)list[6].componentList[0];
                // Slot 7 is the ScrollRect, placed between the exchange and store toggles.
                hdm_ShopScroll_ScrollRect = (UnityEngine.UI.ScrollRect)list[7].componentList[0];
                hdm_StoreBtn_Toggle = (UnityEngine.UI.Toggle)list[8].componentList[0];
                hdm_ShopBtn_Toggle = (UnityEngine.UI.Toggle)list[9].componentList[0];
            }
        }
    }
}
