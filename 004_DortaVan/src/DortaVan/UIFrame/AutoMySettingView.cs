/*
 * Binds six controls of one view, a RectTransform, four Buttons and a Text, from entries 0 to 5 of
 * the list that HDMUI.UI.GetUIComponents() returns. It makes one cast of componentList[0] per
 * entry and binds nothing when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMySettingView UI组件类
/// </summary>
public class AutoMySettingView : UIFrameComponent {

    /// <summary>
    /// hdm_MySettingView
    /// </summary>
    [Header("hdm_MySettingView")]
    public RectTransform hdm_MySettingView_RectTransform;

    /// <summary>
    /// hdm_ReturnBtn
    /// </summary>
    [Header("hdm_ReturnBtn")]
    public Button hdm_ReturnBtn_Button;

    /// <summary>
    /// hdm_EditBtn
    /// </summary>
    [Header("hdm_EditBtn")]
    public Button hdm_EditBtn_Button;

    /// <summary>
    /// hdm_SetBtn
    /// </summary>
    [Header("hdm_SetBtn")]
    public Button hdm_SetBtn_Button;

    /// <summary>
    /// hdm_DealBtn
    /// </summary>
    [Header("hdm_DealBtn")]
    public Button hdm_DealBtn_Button;

    /// <summary>
    /// hdm_Num
    /// </summary>
    [Header("hdm_Num")]
    public Text hdm_Num_Text;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            // The RectTransform comes first here, so entry 0 must hold that component itself; a
            // Button in its place fails the cast.
            hdm_MySettingView_RectTransform = (UnityEngine.RectTransform)mUIComponentList[0].componentList[0];
            hdm_ReturnBtn_Button = (UnityEngine.UI.Button)mUIComponentList[1].componentList[0];
            // Entries 1 to 4 are all Buttons, so the cast does not catch a reordering among them.
            // A reordering silently changes which field holds which button.
            hdm_EditBtn_Button = (UnityEngine.UI.Button)mUIComponentList[2].componentList[0];
            hdm_SetBtn_Button = (UnityEngine.UI.Button)mUIComponentList[3].componentList[0];
            hdm_DealBtn_Button = (UnityEngine.UI.Button)mUIComponentList[4].componentList[0];
            hdm_Num_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
        }
    }
}
}
