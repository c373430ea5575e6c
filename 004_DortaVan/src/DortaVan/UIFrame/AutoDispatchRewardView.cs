/*
 * Binds ten widgets: a root RectTransform, two buttons, a scroll view, an icon image and five
 * texts. SetComponents copies the first component of elements 0 to 9 of the
 * HDMUI.UI.GetUIComponents list into the fields in declaration order. It needs at least ten
 * elements in the list.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDispatchRewardView : UIFrameComponent
    {
        public RectTransform hdm_DispatchRewardView_RectTransform;
        public Button hdm_BackBtn_Button;
        public ScrollRect hdm_Scroll_ScrollRect;
        public Image hdm_Icon_Image;
        public Text hdm_Name_Text;
        public Text hdm_Cash_Text;
        public Text hdm_SilverNum_Text;
        public Text hdm_CanGetCash_Text;
        public Button hdm_GetCashBtn_Button;
        public Text hdm_MidDes_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list skips every assignment.
            if(list != null)
            {
                this.hdm_DispatchRewardView_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_BackBtn_Button = (Button)list[1].componentList[0];
                this.hdm_Scroll_ScrollRect = (ScrollRect)list[2].componentList[0];
                // The icon at element 3 is the only Image. Its element must carry an Image
                // component, or the cast fails.
                this.hdm_Icon_Image = (Image)list[3].componentList[0];
                this.hdm_Name_Text = (Text)list[4].componentList[0];
                this.hdm_Cash_Text = (Text)list[5].componentList[0];
                this.hdm_SilverNum_Text = (Text)list[6].componentList[0];
                this.hdm_CanGetCash_Text = (Text)list[7].componentList[0];
                // The button at element 8 sits between two texts, so the buttons come from
                // elements 1 and 8.
                this.hdm_GetCashBtn_Button = (Button)list[8].componentList[0];
                this.hdm_MidDes_Text = (Text)list[9].componentList[0];
            }
        }
    }
}
