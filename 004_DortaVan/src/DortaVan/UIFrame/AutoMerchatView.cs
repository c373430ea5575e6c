/*
 * Collects twenty-three controls of one view from entries 0 to 22 of the list that
 * HDMUI.UI.GetUIComponents() returns. Three slots named First, Second and Third each take an
 * Image, a name Text and a number Text from consecutive entries. After them come the scroll view,
 * the My controls, several buttons, the slot background buttons and a RectTransform at the end.
 * SetComponents binds everything in one pass and only when the list is not null. Each field's
 * position is fixed by its assignment, not by its name.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMerchatView UI组件类
/// </summary>
public class AutoMerchatView : UIFrameComponent {

    /// <summary>
    /// hdm_BackBtn
    /// </summary>
    [Header("hdm_BackBtn")]
    public Button hdm_BackBtn_Button;

    /// <summary>
    /// hdm_FirstIcon
    /// </summary>
    [Header("hdm_FirstIcon")]
    public Image hdm_FirstIcon_Image;

    /// <summary>
    /// hdm_FirstName
    /// </summary>
    [Header("hdm_FirstName")]
    public Text hdm_FirstName_Text;

    /// <summary>
    /// hdm_FirstNum
    /// </summary>
    [Header("hdm_FirstNum")]
    public Text hdm_FirstNum_Text;

    /// <summary>
    /// hdm_SecondIcon
    /// </summary>
    [Header("hdm_SecondIcon")]
    public Image hdm_SecondIcon_Image;

    /// <summary>
    /// hdm_SecondName
    /// </summary>
    [Header("hdm_SecondName")]
    public Text hdm_SecondName_Text;

    /// <summary>
    /// hdm_SecondNum
    /// </summary>
    [Header("hdm_SecondNum")]
    public Text hdm_SecondNum_Text;

    /// <summary>
    /// hdm_ThirdIcon
    /// </summary>
    [Header("hdm_ThirdIcon")]
    public Image hdm_ThirdIcon_Image;

    /// <summary>
    /// hdm_ThirdName
    /// </summary>
    [Header("hdm_ThirdName")]
    public Text hdm_ThirdName_Text;

    /// <summary>
    /// hdm_ThirdNum
    /// </summary>
    [Header("hdm_ThirdNum")]
    public Text hdm_ThirdNum_Text;

    /// <summary>
    /// hdm_ScrollView
    /// </summary>
    [Header("hdm_ScrollView")]
    public ScrollRect hdm_ScrollView_ScrollRect;

    /// <summary>
    /// hdm_MyRank
    /// </summary>
    [Header("hdm_MyRank")]
    public Text hdm_MyRank_Text;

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
    /// hdm_MyNum
    /// </summary>
    [Header("hdm_MyNum")]
    public Text hdm_MyNum_Text;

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
    /// hdm_FirstBg
    /// </summary>
    [Header("hdm_FirstBg")]
    public Button hdm_FirstBg_Button;

    /// <summary>
    /// hdm_SecondBg
    /// </summary>
    [Header("hdm_SecondBg")]
    public Button hdm_SecondBg_Button;

    /// <summary>
    /// hdm_ThirdBg
    /// </summary>
    [Header("hdm_ThirdBg")]
    public Button hdm_ThirdBg_Button;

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
    /// hdm_MerchatView
    /// </summary>
    [Header("hdm_MerchatView")]
    public RectTransform hdm_MerchatView_RectTransform;

    /// <summary>
    /// Virtual, so a derived view can override the positional mapping below.
    /// </summary>
    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        // A null list leaves all 23 fields unchanged; a list with fewer than 23 entries throws at
        // the first index it lacks.
        if (mUIComponentList != null)
        {
            hdm_BackBtn_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            // The slots follow a stride of three starting at index 1. Slot k (0 for First, 1 for
            // Second, 2 for Third) uses entries 1+3k, 2+3k and 3+3k. So Second's icon is at 1+3*1
            // = 4 and Third's number is at 3+3*2 = 9.
            hdm_FirstIcon_Image = (UnityEngine.UI.Image)mUIComponentList[1].componentList[0];
            hdm_FirstName_Text = (UnityEngine.UI.Text)mUIComponentList[2].componentList[0];
            hdm_FirstNum_Text = (UnityEngine.UI.Text)mUIComponentList[3].componentList[0];
            hdm_SecondIcon_Image = (UnityEngine.UI.Image)mUIComponentList[4].componentList[0];
            hdm_SecondName_Text = (UnityEngine.UI.Text)mUIComponentList[5].componentList[0];
            hdm_SecondNum_Text = (UnityEngine.UI.Text)mUIComponentList[6].componentList[0];
            hdm_ThirdIcon_Image = (UnityEngine.UI.Image)mUIComponentList[7].componentList[0];
            hdm_ThirdName_Text = (UnityEngine.UI.Text)mUIComponentList[8].componentList[0];
            hdm_ThirdNum_Text = (UnityEngine.UI.Text)mUIComponentList[9].componentList[0];
            // Entry 10 is the only ScrollRect, so moving it makes a cast throw at once. Reordering
            // the many Text entries goes undetected.
            hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)mUIComponentList[10].componentList[0];
            hdm_MyRank_Text = (UnityEngine.UI.Text)mUIComponentList[11].componentList[0];
            hdm_MyIcon_Image = (UnityEngine.UI.Image)mUIComponentList[12].componentList[0];
            hdm_MyName_Text = (UnityEngine.UI.Text)mUIComponentList[13].componentList[0];
            hdm_MyNum_Text = (UnityEngine.UI.Text)mUIComponentList[14].componentList[0];
            hdm_HotBtn_Button = (UnityEngine.UI.Button)mUIComponentList[15].componentList[0];
            hdm_SetBtn_Button = (UnityEngine.UI.Button)mUIComponentList[16].componentList[0];
            // The background buttons for the three slots sit apart from the slots' icons, at 17,
            // 18 and 19, so each slot's controls are split across two ranges of the list.
            hdm_FirstBg_Button = (UnityEngine.UI.Button)mUIComponentList[17].componentList[0];
            hdm_SecondBg_Button = (UnityEngine.UI.Button)mUIComponentList[18].componentList[0];
            hdm_ThirdBg_Button = (UnityEngine.UI.Button)mUIComponentList[19].componentList[0];
            hdm_SetText_Text = (UnityEngine.UI.Text)mUIComponentList[20].componentList[0];
            hdm_DesBtn_Button = (UnityEngine.UI.Button)mUIComponentList[21].componentList[0];
            // RectTransform lives in UnityEngine rather than UnityEngine.UI. Index 22 is the last
            // one read, so entries beyond it are ignored.
            hdm_MerchatView_RectTransform = (UnityEngine.RectTransform)mUIComponentList[22].componentList[0];
        }
    }
}
}
