using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the sign-in view's five widgets by position, indices 0 to 4.
    /// </summary>
    public class AutoSignView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Button hdm_SureButton_Button;// "SureButton"
        public UnityEngine.UI.Image hdm_JinDuImage_Image;// "JinDuImage"
        public UnityEngine.UI.Text hdm_JinDuText_Text;// "JinDuText"
        public UnityEngine.UI.Text hdm_SignTimeText_Text;// "SignTimeText"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // On a null list no field is assigned.
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"BackButton"cs
                hdm_SureButton_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"SureButton"cs
                // The image at slot 2 must come before its text at slot 3 in the element list.
                hdm_JinDuImage_Image = (UnityEngine.UI.Image)uiComponentElements[2].componentList[0]; //"JinDuImage"cs
                hdm_JinDuText_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"JinDuText"cs
                hdm_SignTimeText_Text = (UnityEngine.UI.Text)uiComponentElements[4].componentList[0]; //"SignTimeText"cs
            }
        }
    }
}
