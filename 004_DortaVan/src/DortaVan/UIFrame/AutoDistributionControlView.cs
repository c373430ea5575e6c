/*
 * Binds six widgets: a root RectTransform, two buttons, an item root RectTransform and two texts.
 * SetComponents reads them from elements 0 to 5 of the HDMUI.UI.GetUIComponents list, taking the
 * first component of each in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDistributionControlView : UIFrameComponent
    {
        public RectTransform hdm_DistributionControlView_RectTransform;
        public Button hdm_Btn_back_Button;
        public Button hdm_Btn_confirm_Button;
        public RectTransform hdm_ItemImageRoot_RectTransform;
        public Text hdm_ActivationText_Text;
        public Text hdm_TitleText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // When the list is null the fields stay unchanged.
            if(list != null)
            {
                this.hdm_DistributionControlView_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_Btn_back_Button = (Button)list[1].componentList[0];
                this.hdm_Btn_confirm_Button = (Button)list[2].componentList[0];
                // Element 3 is bound only as a RectTransform.
                this.hdm_ItemImageRoot_RectTransform = (RectTransform)list[3].componentList[0];
                this.hdm_ActivationText_Text = (Text)list[4].componentList[0];
                this.hdm_TitleText_Text = (Text)list[5].componentList[0];
            }
        }
    }
}
