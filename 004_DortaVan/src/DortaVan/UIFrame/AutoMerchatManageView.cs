/*
 * Caches thirteen UI controls of one view, taken by position from the list that
 * HDMUI.UI.GetUIComponents() returns. SetComponents reads entries 0 to 12 in order. It casts the
 * first component of each to a Button, Text, ScrollRect or Image and stores it in the field
 * declared at the same position. Within this class only SetComponents writes these fields, so they
 * hold whatever it last stored, or their earlier values when the list was null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMerchatManageView UI组件类
/// </summary>
public class AutoMerchatManageView : UIFrameComponent {

    /// <summary>
    /// hdm_BackBtn
    /// </summary>
    [Header("hdm_BackBtn")]
    public Button hdm_BackBtn_Button;

    /// <summary>
    /// hdm_Title
    /// </summary>
    [Header("hdm_Title")]
    public Text hdm_Title_Text;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_AddBtn
    /// </summary>
    [Header("hdm_AddBtn")]
    public Button hdm_AddBtn_Button;

    /// <summary>
    /// hdm_MyIcon
    /// </summary>
    [Header("hdm_MyIcon")]
    public Image hdm_MyIcon_Image;

    /// <summary>
    /// hdm_MyName
    /// </summary>
    [Header("hdm_MyName")]
    public Text hdm_MyName_Text;

    /// <summary>
    /// hdm_MyLvBg
    /// </summary>
    [Header("hdm_MyLvBg")]
    public Image hdm_MyLvBg_Image;

    /// <summary>
    /// hdm_MyLv
    /// </summary>
    [Header("hdm_MyLv")]
    public Text hdm_MyLv_Text;

    /// <summary>
    /// hdm_HotBtn
    /// </summary>
    [Header("hdm_HotBtn")]
    public Button hdm_HotBtn_Button;

    /// <summary>
    /// hdm_SetBtn
    /// </summary>
    [Header("hdm_SetBtn")]
    public Button hdm_SetBtn_Button;

    /// <summary>
    /// hdm_SetText
    /// </summary>
    [Header("hdm_SetText")]
    public Text hdm_SetText_Text;

    /// <summary>
    /// hdm_DesBtn
    /// </summary>
    [Header("hdm_DesBtn")]
    public Button hdm_DesBtn_Button;

    /// <summary>
    /// hdm_SelfInfoBtn
    /// </summary>
    [Header("hdm_SelfInfoBtn")]
    public Button hdm_SelfInfoBtn_Button;

    /// <summary>
    /// Virtual, so a subclass may override the positional mapping below with its own.
    /// </summary>
    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // The null check is the only guard: a non-null list shorter than 13 entries still throws
        // at the first missing index.
        if (mUIComponentList != null)
        {
            hdm_BackBtn_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_Title_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[0];
            // The cast checks only the type. It rejects a Text or Button at entry 2 but accepts
            // any ScrollRect placed there.
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[2].componentList[0];
            hdm_AddBtn_Button = (UnityEngine.UI.Button)mUIComponentList[3].componentList[0];
            hdm_MyIcon_Image = (UnityEngine.UI.Image)mUIComponentList[4].componentList[0];
            hdm_MyName_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
            // Entries 6 and 7 are an Image then a Text, so swapping them in the source list makes
            // the cast throw. Swapping two entries of the same type, such as 8 and 9 (both
            // Buttons), makes each field point at the other control with no error.
            hdm_MyLvBg_Image = (UnityEngine.UI.Image)mUIComponentList[6].componentList[0];
            hdm_MyLv_Text = (UnityEngine.UI.Text)mUIComponentList[7].componentList[0];
            hdm_HotBtn_Button = (UnityEngine.UI.Button)mUIComponentList[8].componentList[0];
            hdm_SetBtn_Button = (UnityEngine.UI.Button)mUIComponentList[9].componentList[0];
            hdm_SetText_Text = (UnityEngine.UI.Text)mUIComponentList[10].componentList[0];
            hdm_DesBtn_Button = (UnityEngine.UI.Button)mUIComponentList[11].componentList[0];
            // Entry 12 is the last one read, so the list needs at least 13 entries, and each of
            // those needs a component at index 0.
            hdm_SelfInfoBtn_Button = (UnityEngine.UI.Button)mUIComponentList[12].componentList[0];
        }
    }
}
}
