/*
 * Holds two buttons and two RectTransforms, an item cell and an item root. SetComponents assigns
 * them from HDMUI.UI.GetUIComponents by element index 0 to 3.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoGameSuccessPanel : UIFrameComponent
    {
        public Button hdm_SureBtn_Button;
        public Button hdm_BackBtn_Button;
        public RectTransform hdm_ItemCeil_RectTransform;
        public RectTransform hdm_ItemRoot_RectTransform;

        /// <summary>
        /// Elements 2 and 3 are both RectTransforms. If their order changes, the cell and root
        /// fields swap with no cast error.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_SureBtn_Button = (Button)elements[0].componentList[0];
                hdm_BackBtn_Button = (Button)elements[1].componentList[0];
                hdm_ItemCeil_RectTransform = (RectTransform)elements[2].componentList[0];
                hdm_ItemRoot_RectTransform = (RectTransform)elements[3].componentList[0];
            }
        }

    }
}
