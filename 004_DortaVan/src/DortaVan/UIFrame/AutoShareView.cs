using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the share view's seven widgets by position in the element list.
    /// </summary>
    public class AutoShareView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Text hdm_InvitationCodeText_Text;// "InvitationCodeText"
        public UnityEngine.UI.Text hdm_InvitationNameText_Text;// "InvitationNameText"
        public UnityEngine.UI.Image hdm_QrCode_Image;// "QrCode"
        public UnityEngine.UI.Button hdm_SaveButton_Button;// "SaveButton"
        public UnityEngine.UI.Image hdm_BgImage_Image;// "BgImage"
        public UnityEngine.UI.Image hdm_HeadImage_Image;// "HeadImage"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list skips all assignments.
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"BackButton"cs
                hdm_InvitationCodeText_Text = (UnityEngine.UI.Text)uiComponentElements[1].componentList[0]; //"InvitationCodeText"cs
                hdm_InvitationNameText_Text = (UnityEngine.UI.Text)uiComponentElements[2].componentList[0]; //"InvitationNameText"cs
                // Slot 3 must be an Image. The three images are at 3, 5 and 6, so the slots are
                // not grouped by type.
                hdm_QrCode_Image = (UnityEngine.UI.Image)uiComponentElements[3].componentList[0]; //"QrCode"cs
                hdm_SaveButton_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"SaveButton"cs
                hdm_BgImage_Image = (UnityEngine.UI.Image)uiComponentElements[5].componentList[0]; //"BgImage"cs
                // Seven elements are needed, indices 0 to 6.
                hdm_HeadImage_Image = (UnityEngine.UI.Image)uiComponentElements[6].componentList[0]; //"HeadImage"cs
            }
        }
    }
}
