/*
 * Holds a single back button, read from position 0 of element 0 in the HDMUI.UI.GetUIComponents
 * list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGongZhongHaoView : UIFrameComponent
    {
        public Button hdm_BackButton_Button;

        /// <summary>
        /// A null list leaves hdm_BackButton_Button at its previous value.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackButton_Button = (Button)elements[0].componentList[0];
            }
        }

    }
}
