/*
 * Binds a Button, two Sliders and another Button from entries 0 to 3 of the list that
 * HDMUI.UI.GetUIComponents() returns. It casts each entry's first component and skips the binding
 * when the list is null.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
/// <summary>
/// AutoMoreSetPopUp UI组件类
/// </summary>
public class AutoMoreSetPopUp : UIFrameComponent {

    /// <summary>
    /// hdm_BackButton
    /// </summary>
    [Header("hdm_BackButton")]
    public Button hdm_BackButton_Button;

    /// <summary>
    /// hdm_BgAudioSlider
    /// </summary>
    [Header("hdm_BgAudioSlider")]
    public Slider hdm_BgAudioSlider_Slider;

    /// <summary>
    /// hdm_EffectAudioSlider
    /// </summary>
    [Header("hdm_EffectAudioSlider")]
    public Slider hdm_EffectAudioSlider_Slider;

    /// <summary>
    /// hdm_SureButton
    /// </summary>
    [Header("hdm_SureButton")]
    public Button hdm_SureButton_Button;

    public virtual void SetComponents()
    {
        
        List<UIComponentElement> mUIComponentList = HDMUI.UI.GetUIComponents();
        if (mUIComponentList != null)
        {
            hdm_BackButton_Button = (UnityEngine.UI.Button)mUIComponentList[0].componentList[0];
            // Entries 1 and 2 are both Slider, so swapping them in the source list binds each
            // slider field to the other control without any error.
            hdm_BgAudioSlider_Slider = (UnityEngine.UI.Slider)mUIComponentList[1].componentList[0];
            hdm_EffectAudioSlider_Slider = (UnityEngine.UI.Slider)mUIComponentList[2].componentList[0];
            hdm_SureButton_Button = (UnityEngine.UI.Button)mUIComponentList[3].componentList[0];
        }
    }
}
}
