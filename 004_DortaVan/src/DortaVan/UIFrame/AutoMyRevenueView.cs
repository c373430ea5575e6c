/*
 * Caches seven controls of one view from entries 0 to 6 of the list that
 * HDMUI.UI.GetUIComponents() returns. It casts each entry's first component to a Button, Text,
 * ScrollRect or Toggle. When that list is null, SetComponents binds nothing and the fields keep
 * their earlier references.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyRevenueView UI组件类
/// </summary>
public class AutoMyRevenueView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_TodayContributionsText
    /// </summary>
    [Header("hdm_TodayContributionsText")]
    public Text hdm_TodayContributionsText_Text;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_AllContributionsText
    /// </summary>
    [Header("hdm_AllContributionsText")]
    public Text hdm_AllContributionsText_Text;

    /// <summary>
    /// hdm_TZSYToggle
    /// </summary>
    [Header("hdm_TZSYToggle")]
    public Toggle hdm_TZSYToggle_Toggle;

    /// <summary>
    /// hdm_GGSYToggle
    /// </summary>
    [Header("hdm_GGSYToggle")]
    public Toggle hdm_GGSYToggle_Toggle;

    /// <summary>
    /// hdm_SWSYToggle
    /// </summary>
    [Header("hdm_SWSYToggle")]
    public Toggle hdm_SWSYToggle_Toggle;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // A non-null list still needs seven entries; binding stops with an exception at the first
        // index it cannot read.
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_TodayContributionsText_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[0];
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[2].componentList[0];
            // The two Texts are not adjacent: they sit at entries 1 and 3 with the ScrollRect
            // between them. Swapping either of them with entry 2 makes a cast throw.
            hdm_AllContributionsText_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            // The three Toggles occupy entries 4, 5 and 6; since they share a type, only these
            // indices fix their order.
            hdm_TZSYToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[4].componentList[0];
            hdm_GGSYToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[5].componentList[0];
            hdm_SWSYToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[6].componentList[0];
        }
    }
}
}
