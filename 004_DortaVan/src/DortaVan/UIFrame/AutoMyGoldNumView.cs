/*
 * Keeps thirteen controls of one view, bound from entries 0 to 12 of the list that
 * HDMUI.UI.GetUIComponents() returns. They are Buttons, Texts, an InputField, two ScrollRects,
 * three Toggles and a RectTransform. SetComponents runs one cast per entry on componentList[0] and
 * stores the result in the field declared at that position. It does nothing when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyGoldNumView UI组件类
/// </summary>
public class AutoMyGoldNumView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_MyGoldNum
    /// </summary>
    [Header("hdm_MyGoldNum")]
    public Text hdm_MyGoldNum_Text;

    /// <summary>
    /// hdm_TransforButton
    /// </summary>
    [Header("hdm_TransforButton")]
    public Button hdm_TransforButton_Button;

    /// <summary>
    /// hdm_TodayGet
    /// </summary>
    [Header("hdm_TodayGet")]
    public Text hdm_TodayGet_Text;

    /// <summary>
    /// hdm_TodayOut
    /// </summary>
    [Header("hdm_TodayOut")]
    public Text hdm_TodayOut_Text;

    /// <summary>
    /// hdm_SerachInputField
    /// </summary>
    [Header("hdm_SerachInputField")]
    public InputField hdm_SerachInputField_InputField;

    /// <summary>
    /// hdm_SerachButton
    /// </summary>
    [Header("hdm_SerachButton")]
    public Button hdm_SerachButton_Button;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_OtherScrollView
    /// </summary>
    [Header("hdm_OtherScrollView")]
    public ScrollRect hdm_OtherScrollView_ScrollRect;

    /// <summary>
    /// hdm_TransferInToggle
    /// </summary>
    [Header("hdm_TransferInToggle")]
    public Toggle hdm_TransferInToggle_Toggle;

    /// <summary>
    /// hdm_TransferOutToggle
    /// </summary>
    [Header("hdm_TransferOutToggle")]
    public Toggle hdm_TransferOutToggle_Toggle;

    /// <summary>
    /// hdm_OtherDetailToggle
    /// </summary>
    [Header("hdm_OtherDetailToggle")]
    public Toggle hdm_OtherDetailToggle_Toggle;

    /// <summary>
    /// hdm_SerachImage
    /// </summary>
    [Header("hdm_SerachImage")]
    public RectTransform hdm_SerachImage_RectTransform;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // A non-null list shorter than 13 entries throws at the first missing index, after the
        // fields before it have already been replaced. A failure can therefore leave the view
        // partly rebound.
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            hdm_MyGoldNum_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[0];
            hdm_TransforButton_Button = (UnityEngine.UI.Button)mUIComponentList[2].componentList[0];
            // Entries 3 and 4 are both Text. A swap in the source list goes unnoticed, and each
            // field then points at the other label.
            hdm_TodayGet_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            hdm_TodayOut_Text = (UnityEngine.UI.Text)mUIComponentList[4].componentList[0];
            hdm_SerachInputField_InputField = (UnityEngine.UI.InputField)mUIComponentList[5].componentList[0];
            hdm_SerachButton_Button = (UnityEngine.UI.Button)mUIComponentList[6].componentList[0];
            // Two ScrollRects sit side by side at 7 and 8. The cast cannot tell them apart, so
            // only the order of entries decides which field gets which scroll view.
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[7].componentList[0];
            hdm_OtherScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[8].componentList[0];
            // Three Toggles follow at 9, 10 and 11, then a RectTransform at 12, the last entry
            // read.
            hdm_TransferInToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[9].componentList[0];
            hdm_TransferOutToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[10].componentList[0];
            hdm_OtherDetailToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[11].componentList[0];
            hdm_SerachImage_RectTransform = (UnityEngine.RectTransform)mUIComponentList[12].componentList[0];
        }
    }
}
}
