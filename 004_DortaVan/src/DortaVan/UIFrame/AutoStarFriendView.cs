using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the friends view's five widgets by position, indices 0 to 4.
    /// </summary>
    public class AutoStarFriendView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.ScrollRect hdm_ScrollView_ScrollRect;// "ScrollView"
        public UnityEngine.RectTransform hdm_BgImage_RectTransform;// "BgImage"
        public UnityEngine.UI.Text hdm_NumText_Text;// "NumText"
        public UnityEngine.UI.Button hdm_ShareBtn_Button;// "ShareBtn"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list skips all assignments.
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"BackButton"cs
                hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)uiComponentElements[1].componentList[0]; //"ScrollView"cs
                // BgImage is bound as a RectTransform, not an Image, so slot 2 needs a
                // RectTransform at component 0.
                hdm_BgImage_RectTransform = (UnityEngine.RectTransform)uiComponentElements[2].componentList[0]; //"BgImage"cs
                hdm_NumText_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"NumText"cs
                hdm_ShareBtn_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"ShareBtn"cs
            }
        }
    }
}
