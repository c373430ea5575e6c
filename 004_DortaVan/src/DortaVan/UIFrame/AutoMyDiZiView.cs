/*
 * Holds references to nine controls of one view: a Button, an InputField with its Button, a
 * ScrollRect and five Toggles. SetComponents copies them from entries 0 to 8 of the list that
 * HDMUI.UI.GetUIComponents() returns, one component per entry, and does nothing when that list is
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyDiZiView UI组件类
/// </summary>
public class AutoMyDiZiView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_SearchInputField
    /// </summary>
    [Header("hdm_SearchInputField")]
    public InputField hdm_SearchInputField_InputField;

    /// <summary>
    /// hdm_SearchButton
    /// </summary>
    [Header("hdm_SearchButton")]
    public Button hdm_SearchButton_Button;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_ZhiTuiToggle
    /// </summary>
    [Header("hdm_ZhiTuiToggle")]
    public Toggle hdm_ZhiTuiToggle_Toggle;

    /// <summary>
    /// hdm_JianTuiToggle
    /// </summary>
    [Header("hdm_JianTuiToggle")]
    public Toggle hdm_JianTuiToggle_Toggle;

    /// <summary>
    /// hdm_AllToggle
    /// </summary>
    [Header("hdm_AllToggle")]
    public Toggle hdm_AllToggle_Toggle;

    /// <summary>
    /// hdm_YouXiaoToggle
    /// </summary>
    [Header("hdm_YouXiaoToggle")]
    public Toggle hdm_YouXiaoToggle_Toggle;

    /// <summary>
    /// hdm_WeiJiHuoToggle
    /// </summary>
    [Header("hdm_WeiJiHuoToggle")]
    public Toggle hdm_WeiJiHuoToggle_Toggle;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // This is the only guard. A non-null list must still have nine entries, each with a
        // component at index 0.
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            // The InputField is cast like the others, so a Text or Button found at entry 1 instead
            // makes the cast throw.
            hdm_SearchInputField_InputField = (UnityEngine.UI.InputField)mUIComponentList[1].componentList[0];
            hdm_SearchButton_Button = (UnityEngine.UI.Button)mUIComponentList[2].componentList[0];
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[3].componentList[0];
            // Entries 4 to 8 are all Toggle, so the cast cannot detect a reordering among them.
            // Each toggle field is tied to its entry only by the index here; the fifth toggle
            // field, for example, reads 4 + 4 = 8.
            hdm_ZhiTuiToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[4].componentList[0];
            hdm_JianTuiToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[5].componentList[0];
            hdm_AllToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[6].componentList[0];
            hdm_YouXiaoToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[7].componentList[0];
            hdm_WeiJiHuoToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[8].componentList[0];
        }
    }
}
}
