/*
 * Holds one clickable button, taken from element 0 of the HDMUI.UI.GetUIComponents list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGuideClickView : UIFrameComponent
    {
        public Button hdm_Click_Button;

        /// <summary>
        /// Only one element is read. Extra elements in the list are ignored.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_Click_Button = (Button)elements[0].componentList[0];
            }
        }

    }
}
