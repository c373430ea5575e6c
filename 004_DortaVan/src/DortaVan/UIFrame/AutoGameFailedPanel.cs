/*
 * Holds the back and confirm buttons of a panel, taken from elements 0 and 1 of
 * HDMUI.UI.GetUIComponents.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGameFailedPanel : UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public Button hdm_SureBtn_Button;

        /// <summary>
        /// Both fields are Buttons, so swapping the two elements passes the casts and binds the
        /// handlers to the wrong buttons.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackBtn_Button = (Button)elements[0].componentList[0];
                hdm_SureBtn_Button = (Button)elements[1].componentList[0];
            }
        }

    }
}
