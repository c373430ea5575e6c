/*
 * Binds sixteen fields from fifteen list elements. SetComponents walks elements 0 to 14 of the
 * HDMUI.UI.GetUIComponents list and usually takes the first component of each. Element 11 is the
 * exception: it supplies two fields, so the element index and the field position drift apart by
 * one after it. The list therefore needs at least fifteen elements.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDistributionView : UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Toggle hdm_ManagingTeamToggle_Toggle;
        public Button hdm_BackButton_Button;
        public Toggle hdm_FenPeiToggle_Toggle;
        public Text hdm_Item1NumText_Text;
        public Text hdm_Item2NumText_Text;
        public Text hdm_Item3NumText_Text;
        public Text hdm_Item4NumText_Text;
        public Text hdm_Item5NumText_Text;
        public Text hdm_MaturityTimeText_Text;
        public Button hdm_AwardDescButton_Button;
        /// <summary>
        /// This field and the next come from the same element, 11: its first component is a
        /// RectTransform and its second is a Button.
        /// </summary>
        public RectTransform hdm_CloseDescButton_RectTransform;
        public Button hdm_CloseDescButton_Button;
        public Text hdm_TeamNameText_Text;
        public Text hdm_Item21NumText_Text;
        public Text hdm_Item22NumText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves all sixteen fields as they were.
            if(list != null)
            {
                this.hdm_ScrollView_ScrollRect = (ScrollRect)list[0].componentList[0];
                this.hdm_ManagingTeamToggle_Toggle = (Toggle)list[1].componentList[0];
                this.hdm_BackButton_Button = (Button)list[2].componentList[0];
                this.hdm_FenPeiToggle_Toggle = (Toggle)list[3].componentList[0];
                // The five item texts come from consecutive elements 4 to 8.
                this.hdm_Item1NumText_Text = (Text)list[4].componentList[0];
                this.hdm_Item2NumText_Text = (Text)list[5].componentList[0];
                this.hdm_Item3NumText_Text = (Text)list[6].componentList[0];
                this.hdm_Item4NumText_Text = (Text)list[7].componentList[0];
                this.hdm_Item5NumText_Text = (Text)list[8].componentList[0];
                this.hdm_MaturityTimeText_Text = (Text)list[9].componentList[0];
                this.hdm_AwardDescButton_Button = (Button)list[10].componentList[0];
                this.hdm_CloseDescButton_RectTransform = (RectTransform)list[11].componentList[0];
                // Only here is componentList index 1 read. Element 11 must therefore carry at
                // least two components, a RectTransform first and a Button second, or this line
                // throws.
                this.hdm_CloseDescButton_Button = (Button)list[11].componentList[1];
                // Because element 11 filled two fields, the team name text is the 14th field yet
                // comes from element 12.
                this.hdm_TeamNameText_Text = (Text)list[12].componentList[0];
                this.hdm_Item21NumText_Text = (Text)list[13].componentList[0];
                // The last read is element 14, for the 16th field.
                this.hdm_Item22NumText_Text = (Text)list[14].componentList[0];
            }
        }
    }
}
