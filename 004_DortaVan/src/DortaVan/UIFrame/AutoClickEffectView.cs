/*
 * Declares no widget fields. Its SetComponents calls HDMUI.UI.GetUIComponents and keeps no
 * reference to the result.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoClickEffectView : UIFrameComponent
    {
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
        }
    }
}
