/*
 * Fills nine fields from only seven list entries, because entries 1 and 2 each supply two
 * components: a Button at componentList index 0 and a Text at index 1. SetComponents reads entries
 * 0 to 6 from HDMUI.UI.GetUIComponents() in that order. It leaves every field untouched when the
 * list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyEarningsView UI组件类
/// </summary>
public class AutoMyEarningsView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_YJHYButton
    /// </summary>
    [Header("hdm_YJHYButton")]
    public Button hdm_YJHYButton_Button;

    /// <summary>
    /// Has no Header of its own; it is bound from the second component of entry 1, the same entry
    /// that supplies the Button above.
    /// </summary>
    public Text hdm_YJHYButton_Text;

    /// <summary>
    /// hdm_EJHYButton
    /// </summary>
    [Header("hdm_EJHYButton")]
    public Button hdm_EJHYButton_Button;

    /// <summary>
    /// Bound from componentList[1] of entry 2, paired with the Button above in the same way.
    /// </summary>
    public Text hdm_EJHYButton_Text;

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
    /// hdm_ProductivityText
    /// </summary>
    [Header("hdm_ProductivityText")]
    public Text hdm_ProductivityText_Text;

    /// <summary>
    /// hdm_Productivity
    /// </summary>
    [Header("hdm_Productivity")]
    public Button hdm_Productivity_Button;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_YJHYButton_Button = (UnityEngine.UI.Button)mUIComponentList[1].componentList[0];
            // The second index means entry 1's componentList needs at least two items, Button
            // first and Text second; with only one item this read throws.
            hdm_YJHYButton_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[1];
            hdm_EJHYButton_Button = (UnityEngine.UI.Button)mUIComponentList[2].componentList[0];
            hdm_EJHYButton_Text = (UnityEngine.UI.Text)mUIComponentList[2].componentList[1];
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[3].componentList[0];
            hdm_BgImage_RectTransform = (UnityEngine.RectTransform)mUIComponentList[4].componentList[0];
            hdm_ProductivityText_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
            hdm_Productivity_Button = (UnityEngine.UI.Button)mUIComponentList[6].componentList[0];
        }
    }
}
}
