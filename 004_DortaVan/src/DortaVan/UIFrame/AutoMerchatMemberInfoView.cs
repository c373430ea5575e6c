/*
 * Fills five controls of one view, a Button, a ScrollRect and three Text fields, from entries 0 to
 * 4 of the list that HDMUI.UI.GetUIComponents() returns. It reads the first component of each
 * entry and skips everything when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMerchatMemberInfoView UI组件类
/// </summary>
public class AutoMerchatMemberInfoView : UIFrameComponent {

    /// <summary>
    /// hdm_CancelButton
    /// </summary>
    [Header("hdm_CancelButton")]
    public Button hdm_CancelButton_Button;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_Sum
    /// </summary>
    [Header("hdm_Sum")]
    public Text hdm_Sum_Text;

    /// <summary>
    /// hdm_OutNum
    /// </summary>
    [Header("hdm_OutNum")]
    public Text hdm_OutNum_Text;

    /// <summary>
    /// hdm_GetNum
    /// </summary>
    [Header("hdm_GetNum")]
    public Text hdm_GetNum_Text;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            // Each entry contributes only componentList[0]; any other components it carries are
            // never read.
            hdm_CancelButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[1].componentList[0];
            hdm_Sum_Text = (UnityEngine.UI.Text)mUIComponentList[2].componentList[0];
            hdm_OutNum_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            // Entries 2, 3 and 4 are all Text, so reordering them in the source list raises no
            // error but binds each field to another label.
            hdm_GetNum_Text = (UnityEngine.UI.Text)mUIComponentList[4].componentList[0];
        }
    }
}
}
