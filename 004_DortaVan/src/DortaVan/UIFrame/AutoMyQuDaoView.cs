/*
 * Binds nine controls of one view from entries 0 to 8 of the list that HDMUI.UI.GetUIComponents()
 * returns. They are a Button, five Texts, an Image, one more Text and a second Button at the end.
 * SetComponents reads componentList[0] of each entry in turn and skips all of it when the list is
 * null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMyQuDaoView UI组件类
/// </summary>
public class AutoMyQuDaoView : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_TodayAddNumText
    /// </summary>
    [Header("hdm_TodayAddNumText")]
    public Text hdm_TodayAddNumText_Text;

    /// <summary>
    /// hdm_TodayAdRevenueText
    /// </summary>
    [Header("hdm_TodayAdRevenueText")]
    public Text hdm_TodayAdRevenueText_Text;

    /// <summary>
    /// hdm_QuDaoAllPeopleNumText
    /// </summary>
    [Header("hdm_QuDaoAllPeopleNumText")]
    public Text hdm_QuDaoAllPeopleNumText_Text;

    /// <summary>
    /// hdm_QuDaoAdRevenueText
    /// </summary>
    [Header("hdm_QuDaoAdRevenueText")]
    public Text hdm_QuDaoAdRevenueText_Text;

    /// <summary>
    /// hdm_QuDaoJinDuText
    /// </summary>
    [Header("hdm_QuDaoJinDuText")]
    public Text hdm_QuDaoJinDuText_Text;

    /// <summary>
    /// hdm_JinDuImage
    /// </summary>
    [Header("hdm_JinDuImage")]
    public Image hdm_JinDuImage_Image;

    /// <summary>
    /// hdm_JinDuText
    /// </summary>
    [Header("hdm_JinDuText")]
    public Text hdm_JinDuText_Text;

    /// <summary>
    /// hdm_SureButton
    /// </summary>
    [Header("hdm_SureButton")]
    public Button hdm_SureButton_Button;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // Null is the only case handled. A list with fewer than nine entries, or an entry with an
        // empty componentList, throws during binding.
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            // Entries 1 to 5 are five Texts in a row. A reordering among them passes every cast
            // and only shows up as fields bound to the wrong labels.
            hdm_TodayAddNumText_Text = (UnityEngine.UI.Text)mUIComponentList[1].componentList[0];
            hdm_TodayAdRevenueText_Text = (UnityEngine.UI.Text)mUIComponentList[2].componentList[0];
            hdm_QuDaoAllPeopleNumText_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            hdm_QuDaoAdRevenueText_Text = (UnityEngine.UI.Text)mUIComponentList[4].componentList[0];
            hdm_QuDaoJinDuText_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
            // Entry 6 must be an Image and breaks the run of Texts. An extra Text inserted before
            // it shifts a Text into entry 6 and makes this cast throw.
            hdm_JinDuImage_Image = (UnityEngine.UI.Image)mUIComponentList[6].componentList[0];
            hdm_JinDuText_Text = (UnityEngine.UI.Text)mUIComponentList[7].componentList[0];
            hdm_SureButton_Button = (UnityEngine.UI.Button)mUIComponentList[8].componentList[0];
        }
    }
}
}
