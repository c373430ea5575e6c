using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the settings view's twelve widgets, ten buttons and two sliders, by fixed position in
    /// the element list.
    /// </summary>
    public class AutoSettingView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Button hdm_BindPhoneButton_Button;// "BindPhoneButton"
        public UnityEngine.UI.Button hdm_BindWXButton_Button;// "BindWXButton"
        public UnityEngine.UI.Button hdm_SJXXButton_Button;// "SJXXButton"
        public UnityEngine.UI.Button hdm_YSSZButton_Button;// "YSSZButton"
        public UnityEngine.UI.Slider hdm_BgAudioSlider_Slider;// "BgAudioSlider"
        public UnityEngine.UI.Slider hdm_EffectAudioSlider_Slider;// "EffectAudioSlider"
        public UnityEngine.UI.Button hdm_GFWZButton_Button;// "GFWZButton"
        public UnityEngine.UI.Button hdm_GZPTButton_Button;// "GZPTButton"
        public UnityEngine.UI.Button hdm_AboutButton_Button;// "AboutButton"
        public UnityEngine.UI.Button hdm_QuitLoginButton_Button;// "QuitLoginButton"
        public UnityEngine.UI.Button hdm_ZXZHButton_Button;// "ZXZHButton"

        public virtual void SetComponents()
        {
            // Every assignment below indexes the list directly, so a list with fewer than twelve
            // elements throws ArgumentOutOfRangeException partway through and leaves the earlier
            // fields set.
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            if (uiComponentElements != null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"BackButton"cs
                hdm_BindPhoneButton_Button = (UnityEngine.UI.Button)uiComponentElements[1].componentList[0]; //"BindPhoneButton"cs
                hdm_BindWXButton_Button = (UnityEngine.UI.Button)uiComponentElements[2].componentList[0]; //"BindWXButton"cs
                hdm_SJXXButton_Button = (UnityEngine.UI.Button)uiComponentElements[3].componentList[0]; //"SJXXButton"cs
                hdm_YSSZButton_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"YSSZButton"cs
                // Slots 5 and 6 are sliders in the middle of a run of buttons. Inserting a button
                // before them shifts every later index.
                hdm_BgAudioSlider_Slider = (UnityEngine.UI.Slider)uiComponentElements[5].componentList[0]; //"BgAudioSlider"cs
                hdm_EffectAudioSlider_Slider = (UnityEngine.UI.Slider)uiComponentElements[6].componentList[0]; //"EffectAudioSlider"cs
                hdm_GFWZButton_Button = (UnityEngine.UI.Button)uiComponentElements[7].componentList[0]; //"GFWZButton"cs
                hdm_GZPTButton_Button = (UnityEngine.UI.Button)uiComponentElements[8].componentList[0]; //"GZPTButton"cs
                hdm_AboutButton_Button = (UnityEngine.UI.Button)uiComponentElements[9].componentList[0]; //"AboutButton"cs
                hdm_QuitLoginButton_Button = (UnityEngine.UI.Button)uiComponentElements[10].componentList[0]; //"QuitLoginButton"cs
                // The last slot is index 11, twelve elements in all.
                hdm_ZXZHButton_Button = (UnityEngine.UI.Button)uiComponentElements[11].componentList[0]; //"ZXZHButton"cs
            }
        }
    }
}
