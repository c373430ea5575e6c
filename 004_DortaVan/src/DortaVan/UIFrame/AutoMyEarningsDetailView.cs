/*
 * Caches nine controls of one view from entries 0 to 8 of the list that HDMUI.UI.GetUIComponents()
 * returns. In order they are a Button, a ScrollRect, a RectTransform, five Toggles and a second
 * RectTransform. SetComponents casts the first component of each entry to the field's type and
 * skips all binding when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyEarningsDetailView UI组件类
/// </summary>
public class AutoMyEarningsDetailView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_BgImage
    /// </summary>
    [Header("hdm_BgImage")]
    public RectTransform hdm_BgImage_RectTransform;

    /// <summary>
    /// hdm_AllToggle
    /// </summary>
    [Header("hdm_AllToggle")]
    public Toggle hdm_AllToggle_Toggle;

    /// <summary>
    /// hdm_LFToggle
    /// </summary>
    [Header("hdm_LFToggle")]
    public Toggle hdm_LFToggle_Toggle;

    /// <summary>
    /// hdm_ZTToggle
    /// </summary>
    [Header("hdm_ZTToggle")]
    public Toggle hdm_ZTToggle_Toggle;

    /// <summary>
    /// hdm_HYToggle
    /// </summary>
    [Header("hdm_HYToggle")]
    public Toggle hdm_HYToggle_Toggle;

    /// <summary>
    /// hdm_QDToggle
    /// </summary>
    [Header("hdm_QDToggle")]
    public Toggle hdm_QDToggle_Toggle;

    /// <summary>
    /// hdm_ToggleGroup
    /// </summary>
    [Header("hdm_ToggleGroup")]
    public RectTransform hdm_ToggleGroup_RectTransform;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[1].componentList[0];
            // Entry 2 must hold the RectTransform itself. A Button or Image component stored there
            // fails this cast, because neither is a RectTransform.
            hdm_BgImage_RectTransform = (UnityEngine.RectTransform)mUIComponentList[2].componentList[0];
            // The five Toggles take consecutive entries 3 to 7, so toggle k of the five (counting
            // from 0) sits at 3 + k, giving 7 for the last.
            hdm_AllToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[3].componentList[0];
            hdm_LFToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[4].componentList[0];
            hdm_ZTToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[5].componentList[0];
            hdm_HYToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[6].componentList[0];
            hdm_QDToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[7].componentList[0];
            // The second RectTransform comes after the toggles at entry 8, the highest index read,
            // so the list needs nine entries.
            hdm_ToggleGroup_RectTransform = (UnityEngine.RectTransform)mUIComponentList[8].componentList[0];
        }
    }
}
}
