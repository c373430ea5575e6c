using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the customer service view's seven widgets from the element list by position, so the
    /// list order must match the field order below.
    /// </summary>
    public class AutoSetCustomerServiceView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Button hdm_QQCopyButton1_Button;// "QQCopyButton1"
        public UnityEngine.UI.Button hdm_QQCopyButton2_Button;// "QQCopyButton2"
        public UnityEngine.UI.Text hdm_TelText_Text;// "TelText"
        public UnityEngine.UI.Text hdm_QQText1_Text;// "QQText1"
        public UnityEngine.UI.Text hdm_QQText2_Text;// "QQText2"
        public UnityEngine.UI.Button hdm_TelCopyButton_Button;// "TelCopyButton"

        public virtual void SetComponents()
        {
            // A null list leaves every field at its previous value, usually null, rather than
            // throwing.
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                // Each index is a slot in the element list. Reordering the view's elements without
                // regenerating this code gives a wrong binding or an InvalidCastException.
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"BackButton"cs
                hdm_QQCopyButton1_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"QQCopyButton1"cs
                hdm_QQCopyButton2_Button = (UnityEngine.UI.Button)uiComponentElements[2].componentList[0]; //"QQCopyButton2"cs
                hdm_TelText_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"TelText"cs
                hdm_QQText1_Text = (UnityEngine.UI.Text)uiComponentElements[4].componentList[0]; //"QQText1"cs
                hdm_QQText2_Text = (UnityEngine.UI.Text)uiComponentElements[5].componentList[0]; //"QQText2"cs
                // The copy button sits at slot 6, after the texts, so slot order does not follow
                // field grouping by kind.
                hdm_TelCopyButton_Button = (UnityEngine.UI.Button)uiComponentElements[6].componentList[0]; //"TelCopyButton"cs
            }
        }
    }
}
