/*
 * Holds the user trading screen's root RectTransform and return button, which SetComponents fills
 * from slots 0 and 1 of the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoUserDealView 用户交易</para>
    /// </summary>
    public class AutoUserDealView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public RectTransform hdm_UserDealView_RectTransform;

        public Button hdm_ReturnBtn_Button;



        /// <summary>
        /// Skips every assignment on a null list, and a list shorter than two slots throws on
        /// indexing.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_UserDealView_RectTransform = (UnityEngine.RectTransform)list[0].componentList[0];
                hdm_ReturnBtn_Button = (UnityEngine.UI.Button)list[1].componentList[0];
            }
        }
    }
}
