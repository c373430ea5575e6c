/*
 * Declares no widget fields; SetComponents only calls HDMUI.UI.GetUIComponents() and keeps nothing
 * from its result.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Object = UnityEngine.Object;
namespace DortaVan.UIFrame
{
    //商铺
    public class AutoBuilding_HUD:UIFrameComponent
    {
        public virtual void SetComponents()
        {
            HDMUI.UI.GetUIComponents();
        }
    }
}
