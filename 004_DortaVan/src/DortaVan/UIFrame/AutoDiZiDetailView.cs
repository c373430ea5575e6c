/*
 * Binds eleven widgets: a back button, a head image, five texts, a scroll view and three toggles.
 * SetComponents reads elements 0 to 10 of the HDMUI.UI.GetUIComponents list in field order and
 * takes the first component of each. An element whose component type differs from its field's type
 * makes that cast throw.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoDiZiDetailView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;
        public Image hdm_ParentHeadImage_Image;
        public Text hdm_NameText_Text;
        public Text hdm_UserIdText_Text;
        public Text hdm_TodayContributionsText_Text;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Text hdm_AllContributionsText_Text;
        public Toggle hdm_TZSYToggle_Toggle;
        public Toggle hdm_GGSYToggle_Toggle;
        public Toggle hdm_SWSYToggle_Toggle;
        public Text hdm_ShenFenText_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list means no field is assigned.
            if(list != null)
            {
                this.hdm_BackButton_Button = (Button)list[0].componentList[0];
                this.hdm_ParentHeadImage_Image = (Image)list[1].componentList[0];
                this.hdm_NameText_Text = (Text)list[2].componentList[0];
                this.hdm_UserIdText_Text = (Text)list[3].componentList[0];
                this.hdm_TodayContributionsText_Text = (Text)list[4].componentList[0];
                // The ScrollRect at element 5 separates two groups of texts, so the list must keep
                // it at this position.
                this.hdm_ScrollView_ScrollRect = (ScrollRect)list[5].componentList[0];
                this.hdm_AllContributionsText_Text = (Text)list[6].componentList[0];
                // The three toggles come from elements 7 to 9. They are only stored here, with no
                // grouping or listeners added.
                this.hdm_TZSYToggle_Toggle = (Toggle)list[7].componentList[0];
                this.hdm_GGSYToggle_Toggle = (Toggle)list[8].componentList[0];
                this.hdm_SWSYToggle_Toggle = (Toggle)list[9].componentList[0];
                // The last read is element 10, so the list needs at least eleven elements.
                this.hdm_ShenFenText_Text = (Text)list[10].componentList[0];
            }
        }
    }
}
