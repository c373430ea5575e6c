/*
 * Holds a scroll view, description open and close buttons, a share button, a count text and
 * several rects for a reward view. SetComponents fills them from HDMUI.UI.GetUIComponents by
 * element index 0 to 7. Element 4 supplies two components.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoInvitationsRewardView : UIFrameComponent
    {
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Button hdm_BackButton_Button;
        public RectTransform hdm_BgImage_RectTransform;
        public Button hdm_DescButton_Button;
        public Button hdm_CloseDescButton_Button;
        public RectTransform hdm_CloseDescButton_RectTransform;
        public RectTransform hdm_MyRewardContent_RectTransform;
        public Button hdm_ShareBtn_Button;
        public Text hdm_InvitationNum_Text;

        /// <summary>
        /// A null list leaves every field unchanged. A wrong type at any index throws
        /// InvalidCastException after the earlier fields are set.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_ScrollView_ScrollRect = (ScrollRect)elements[0].componentList[0];
                hdm_BackButton_Button = (Button)elements[1].componentList[0];
                hdm_BgImage_RectTransform = (RectTransform)elements[2].componentList[0];
                hdm_DescButton_Button = (Button)elements[3].componentList[0];
                // Element 4 gives the Button at position 0 and its RectTransform at position 1, so
                // its componentList needs at least two entries.
                hdm_CloseDescButton_Button = (Button)elements[4].componentList[0];
                hdm_CloseDescButton_RectTransform = (RectTransform)elements[4].componentList[1];
                hdm_MyRewardContent_RectTransform = (RectTransform)elements[5].componentList[0];
                hdm_ShareBtn_Button = (Button)elements[6].componentList[0];
                // Element 7 is the last one read, so the list needs at least eight elements.
                hdm_InvitationNum_Text = (Text)elements[7].componentList[0];
            }
        }

    }
}
