/*
 * Fills four fields from entries 0 to 3 of the list that HDMUI.UI.GetUIComponents() returns: a
 * RectTransform, two Texts and a Button, each the first component of its entry. A null list leaves
 * them unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyShangJiInfoView UI组件类
/// </summary>
public class AutoMyShangJiInfoView : UIFrameComponent {

    /// <summary>
    /// hdm_BgImage
    /// </summary>
    [Header("hdm_BgImage")]
    public RectTransform hdm_BgImage_RectTransform;

    /// <summary>
    /// hdm_NameText
    /// </summary>
    [Header("hdm_NameText")]
    public Text hdm_NameText_Text;

    /// <summary>
    /// hdm_IDText
    /// </summary>
    [Header("hdm_IDText")]
    public Text hdm_IDText_Text;

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            hdm_BgImage_RectTransform = (UnityEngine.RectTransform)mUIComponentList[0].componentList[0];
            // Entries 1 and 2 are both Text, so swapping them in the source list binds the two
            // labels crosswise without an error.
            hdm_NameText_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[0];
            hdm_IDText_Text = (UnityEngine.UI.Text)mUIComponentList[2].componentList[0];
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[3].componentList[0];
        }
    }
}
}
