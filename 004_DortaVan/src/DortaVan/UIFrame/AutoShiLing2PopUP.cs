using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds a two-button popup: Sure at slot 0, Back at slot 1.
    /// </summary>
    public class AutoShiLing2PopUP : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_SureButton_Button;// "SureButton"
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves both buttons unassigned.
            if (uiComponentElements != null)
            {
                hdm_SureButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"SureButton"cs
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"BackButton"cs
            }
        }
    }
}
