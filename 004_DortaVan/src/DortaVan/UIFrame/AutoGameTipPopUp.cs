/*
 * Holds one confirm button, taken from position 0 of element 0 in the HDMUI.UI.GetUIComponents
 * list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGameTipPopUp : UIFrameComponent
    {
        public Button hdm_SureButton_Button;

        /// <summary>
        /// If the list is null, the button field keeps its previous value.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_SureButton_Button = (Button)elements[0].componentList[0];
            }
        }

    }
}
