/*
 * Keeps references to eleven controls of one view and fills them by position from a shared
 * component list. SetComponents calls HDMUI.UI.GetUIComponents(). When the result is not null, it
 * takes the first component of each entry from 0 through 10, casts it to the matching field's type
 * and stores it. The fields are declared in the same order as those indices, so the source list
 * must keep that order. Adding or removing an entry shifts every binding after it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMerchatInfoView UI组件类
/// </summary>
public class AutoMerchatInfoView : UIFrameComponent {

    /// <summary>
    /// hdm_CancelButton
    /// </summary>
    [Header("hdm_CancelButton")]
    public Button hdm_CancelButton_Button;

    /// <summary>
    /// hdm_InfoBg
    /// </summary>
    [Header("hdm_InfoBg")]
    public Button hdm_InfoBg_Button;

    /// <summary>
    /// hdm_Icon
    /// </summary>
    [Header("hdm_Icon")]
    public Image hdm_Icon_Image;

    /// <summary>
    /// hdm_Name
    /// </summary>
    [Header("hdm_Name")]
    public Text hdm_Name_Text;

    /// <summary>
    /// hdm_ID
    /// </summary>
    [Header("hdm_ID")]
    public Text hdm_ID_Text;

    /// <summary>
    /// hdm_WXNum
    /// </summary>
    [Header("hdm_WXNum")]
    public Text hdm_WXNum_Text;

    /// <summary>
    /// hdm_QQNum
    /// </summary>
    [Header("hdm_QQNum")]
    public Text hdm_QQNum_Text;

    /// <summary>
    /// hdm_Tip
    /// </summary>
    [Header("hdm_Tip")]
    public Text hdm_Tip_Text;

    /// <summary>
    /// hdm_SetBtn
    /// </summary>
    [Header("hdm_SetBtn")]
    public Button hdm_SetBtn_Button;

    /// <summary>
    /// hdm_WXBg
    /// </summary>
    [Header("hdm_WXBg")]
    public Button hdm_WXBg_Button;

    /// <summary>
    /// hdm_QQBg
    /// </summary>
    [Header("hdm_QQBg")]
    public Button hdm_QQBg_Button;

    /// <summary>
    /// Declared virtual, so a derived class can replace this positional binding with its own.
    /// </summary>
    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // With a null list none of the assignments run, and every field keeps the reference it
        // already held, null included.
        if (mUIComponentList != null)
        {
            // Entry 0 must hold a Button at componentList index 0. A missing entry or an empty
            // componentList makes the indexer throw, and a component of another type makes the
            // explicit cast throw InvalidCastException.
            hdm_CancelButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_InfoBg_Button = (UnityEngine.UI.Button)mUIComponentList[1].componentList[0];
            hdm_Icon_Image = (UnityEngine.UI.Image)mUIComponentList[2].componentList[0];
            hdm_Name_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            hdm_ID_Text = (UnityEngine.UI.Text)mUIComponentList[4].componentList[0];
            hdm_WXNum_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
            hdm_QQNum_Text = (UnityEngine.UI.Text)mUIComponentList[6].componentList[0];
            hdm_Tip_Text = (UnityEngine.UI.Text)mUIComponentList[7].componentList[0];
            hdm_SetBtn_Button = (UnityEngine.UI.Button)mUIComponentList[8].componentList[0];
            hdm_WXBg_Button = (UnityEngine.UI.Button)mUIComponentList[9].componentList[0];
            // Index 10 is the highest index read, so the list needs at least 11 entries; any
            // entries beyond that are ignored.
            hdm_QQBg_Button = (UnityEngine.UI.Button)mUIComponentList[10].componentList[0];
        }
    }
}
}
