/*
 * Gathers twenty-five controls of one view from only twenty-three list entries, 0 to 22, returned
 * by HDMUI.UI.GetUIComponents(). Most entries give one component at componentList index 0. Entry
 * 14 supplies a RectTransform and a Button, and entry 20 a Button and an Image; those second
 * components fill fields declared without a Header. SetComponents binds everything in one pass, in
 * declaration order, and binds nothing when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMySquadronView UI组件类
/// </summary>
public class AutoMySquadronView : UIFrameComponent {

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_RankToggle
    /// </summary>
    [Header("hdm_RankToggle")]
    public Toggle hdm_RankToggle_Toggle;

    /// <summary>
    /// hdm_RequestToggle
    /// </summary>
    [Header("hdm_RequestToggle")]
    public Toggle hdm_RequestToggle_Toggle;

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_MySauadronToggle
    /// </summary>
    [Header("hdm_MySauadronToggle")]
    public Toggle hdm_MySauadronToggle_Toggle;

    /// <summary>
    /// hdm_RecordButton
    /// </summary>
    [Header("hdm_RecordButton")]
    public Button hdm_RecordButton_Button;

    /// <summary>
    /// hdm_FenPeiButton
    /// </summary>
    [Header("hdm_FenPeiButton")]
    public Button hdm_FenPeiButton_Button;

    /// <summary>
    /// hdm_Item1NumText
    /// </summary>
    [Header("hdm_Item1NumText")]
    public Text hdm_Item1NumText_Text;

    /// <summary>
    /// hdm_Item2NumText
    /// </summary>
    [Header("hdm_Item2NumText")]
    public Text hdm_Item2NumText_Text;

    /// <summary>
    /// hdm_Item3NumText
    /// </summary>
    [Header("hdm_Item3NumText")]
    public Text hdm_Item3NumText_Text;

    /// <summary>
    /// hdm_Item4NumText
    /// </summary>
    [Header("hdm_Item4NumText")]
    public Text hdm_Item4NumText_Text;

    /// <summary>
    /// hdm_Item5NumText
    /// </summary>
    [Header("hdm_Item5NumText")]
    public Text hdm_Item5NumText_Text;

    /// <summary>
    /// hdm_MaturityTimeText
    /// </summary>
    [Header("hdm_MaturityTimeText")]
    public Text hdm_MaturityTimeText_Text;

    /// <summary>
    /// hdm_AwardDescButton
    /// </summary>
    [Header("hdm_AwardDescButton")]
    public Button hdm_AwardDescButton_Button;

    /// <summary>
    /// hdm_CloseDescButton
    /// </summary>
    [Header("hdm_CloseDescButton")]
    public RectTransform hdm_CloseDescButton_RectTransform;

    /// <summary>
    /// Bound from componentList[1] of entry 14, the same entry whose first component is the
    /// RectTransform above.
    /// </summary>
    public Button hdm_CloseDescButton_Button;

    /// <summary>
    /// hdm_TeamNameText
    /// </summary>
    [Header("hdm_TeamNameText")]
    public Text hdm_TeamNameText_Text;

    /// <summary>
    /// hdm_KuoZhangButton
    /// </summary>
    [Header("hdm_KuoZhangButton")]
    public Button hdm_KuoZhangButton_Button;

    /// <summary>
    /// hdm_QuitButton
    /// </summary>
    [Header("hdm_QuitButton")]
    public Button hdm_QuitButton_Button;

    /// <summary>
    /// hdm_TeamIdText
    /// </summary>
    [Header("hdm_TeamIdText")]
    public Text hdm_TeamIdText_Text;

    /// <summary>
    /// hdm_ChangeNameBtn
    /// </summary>
    [Header("hdm_ChangeNameBtn")]
    public Button hdm_ChangeNameBtn_Button;

    /// <summary>
    /// hdm_ChangeHeadBtn
    /// </summary>
    [Header("hdm_ChangeHeadBtn")]
    public Button hdm_ChangeHeadBtn_Button;

    /// <summary>
    /// Bound from the second component of entry 20, alongside the Button declared above.
    /// </summary>
    public Image hdm_ChangeHeadBtn_Image;

    /// <summary>
    /// hdm_Item21NumText
    /// </summary>
    [Header("hdm_Item21NumText")]
    public Text hdm_Item21NumText_Text;

    /// <summary>
    /// hdm_Item22NumText
    /// </summary>
    [Header("hdm_Item22NumText")]
    public Text hdm_Item22NumText_Text;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // A non-null list shorter than 23 entries throws partway through, after earlier fields
        // have already been overwritten.
        if (mUIComponentList != null)
        {
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[0].componentList[0];
            // Entries 1, 2 and 4 are Toggles with a Button at 3 between them. Swapping 1 and 2
            // goes unnoticed, while swapping 3 and 4 makes the Button cast throw.
            hdm_RankToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[1].componentList[0];
            hdm_RequestToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[2].componentList[0];
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[3].componentList[0];
            hdm_MySauadronToggle_Toggle = (UnityEngine.UI.Toggle)mUIComponentList[4].componentList[0];
            hdm_RecordButton_Button = (UnityEngine.UI.Button)mUIComponentList[5].componentList[0];
            hdm_FenPeiButton_Button = (UnityEngine.UI.Button)mUIComponentList[6].componentList[0];
            // The five item texts follow a fixed offset: Item N reads entry 6 + N, so Item1 is at
            // 7 and Item5 at 6 + 5 = 11.
            hdm_Item1NumText_Text = (UnityEngine.UI.Text)mUIComponentList[7].componentList[0];
            hdm_Item2NumText_Text = (UnityEngine.UI.Text)mUIComponentList[8].componentList[0];
            hdm_Item3NumText_Text = (UnityEngine.UI.Text)mUIComponentList[9].componentList[0];
            hdm_Item4NumText_Text = (UnityEngine.UI.Text)mUIComponentList[10].componentList[0];
            hdm_Item5NumText_Text = (UnityEngine.UI.Text)mUIComponentList[11].componentList[0];
            hdm_MaturityTimeText_Text = (UnityEngine.UI.Text)mUIComponentList[12].componentList[0];
            hdm_AwardDescButton_Button = (UnityEngine.UI.Button)mUIComponentList[13].componentList[0];
            // Entry 14 is read twice, index 0 as a RectTransform and index 1 as a Button, so its
            // componentList needs at least two items in that order.
            hdm_CloseDescButton_RectTransform = (UnityEngine.RectTransform)mUIComponentList[14].componentList[0];
            hdm_CloseDescButton_Button = (UnityEngine.UI.Button)mUIComponentList[14].componentList[1];
            hdm_TeamNameText_Text = (UnityEngine.UI.Text)mUIComponentList[15].componentList[0];
            hdm_KuoZhangButton_Button = (UnityEngine.UI.Button)mUIComponentList[16].componentList[0];
            hdm_QuitButton_Button = (UnityEngine.UI.Button)mUIComponentList[17].componentList[0];
            hdm_TeamIdText_Text = (UnityEngine.UI.Text)mUIComponentList[18].componentList[0];
            hdm_ChangeNameBtn_Button = (UnityEngine.UI.Button)mUIComponentList[19].componentList[0];
            // Entry 20 likewise needs a Button at index 0 and an Image at index 1. If the two are
            // reversed, this Button cast throws before the Image is read.
            hdm_ChangeHeadBtn_Button = (UnityEngine.UI.Button)mUIComponentList[20].componentList[0];
            hdm_ChangeHeadBtn_Image = (UnityEngine.UI.Image)mUIComponentList[20].componentList[1];
            // Item21 and Item22 do not continue the 6 + N pattern of the other item texts; they
            // sit at entries 21 and 22 at the end of the list.
            hdm_Item21NumText_Text = (UnityEngine.UI.Text)mUIComponentList[21].componentList[0];
            // Entry 22 is the last one read, so 23 entries are needed and any extra ones are
            // ignored.
            hdm_Item22NumText_Text = (UnityEngine.UI.Text)mUIComponentList[22].componentList[0];
        }
    }
}
}
