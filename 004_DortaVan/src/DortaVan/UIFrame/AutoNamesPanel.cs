/*
 * Binds a single RectTransform from the first component of entry 0 in the list that
 * HDMUI.UI.GetUIComponents() returns, and does nothing when that list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoNamesPanel UI组件类
/// </summary>
public class AutoNamesPanel : UIFrameComponent {

    /// <summary>
    /// hdm_NamesPanel
    /// </summary>
    [Header("hdm_NamesPanel")]
    public RectTransform hdm_NamesPanel_RectTransform;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            // An empty non-null list makes this index throw.
            hdm_NamesPanel_RectTransform = (UnityEngine.RectTransform)mUIComponentList[0].componentList[0];
        }
    }
}
}
