/*
 * Settings page that opens sub-views from its buttons, adjusts background and effect volume, and
 * handles logout. Slider changes are written to PlayerPrefs and applied through AudioManager at
 * once. On destroy the current values are saved again with an IsSetAudio flag, and OnDisplay reads
 * that flag to restore the sliders next time. Logout tears down the UI, closes the socket and
 * clears the stored user data.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class SettingViewScript : IUIDisplayLife
{
    AutoSettingView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_SettingView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_BindPhoneButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_PhoneInfoView.Item1.ShowUI();
        });
        view.hdm_BindWXButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WXInfoView.Item1.ShowUI();
        });
        view.hdm_SJXXButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_SJXXInfoView.Item1.ShowUI();
        });
        view.hdm_YSSZButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_YSSZView.Item1.ShowUI();
        });
        view.hdm_BgAudioSlider_Slider.onValueChanged.AddListener(BgAudioSliderEvent);
        view.hdm_EffectAudioSlider_Slider.onValueChanged.AddListener(SoundAudioSliderEvent);
        view.hdm_GFWZButton_Button.onClick.AddListener(() =>
        {
        });
        view.hdm_GZPTButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_GongZhongHaoView.Item1.ShowUI();
        });
       
        view.hdm_AboutButton_Button.onClick.AddListener(()=> 
        {
            UIAssets.Hdm_AboutUsView.Item1.ShowUI();
        });

        view.hdm_QuitLoginButton_Button.onClick.AddListener(QuitLoginButtonEvent);
        view.hdm_ZXZHButton_Button.onClick.AddListener(() =>
        {
             UIAssets.Hdm_LoginOutView.Item1.ShowUI();
        });

        // When GameGeneralData.IosIsFix is 0, the whole parent row of the WX binding button is
        // hidden, not just the button.
        if (GameGeneralData.IosIsFix==0)
        {
            view.hdm_BindWXButton_Button.transform.parent.gameObject.SetActive(false);
        }

        //显示已经保存的初始声音
        if (PlayerPrefs.GetInt("IsSetAudio") == 1)
        {
            // Setting a slider value here fires the listeners added above when the value changes,
            // so the saved volume is written back and AudioManager refreshes.
            view.hdm_BgAudioSlider_Slider.value = PlayerPrefs.GetFloat("BgAudio");
            view.hdm_EffectAudioSlider_Slider.value = PlayerPrefs.GetFloat("SoundAudio");
        }
    }

    public override void OnDestroyUI()
    {
        // Saving here and setting IsSetAudio to 1 is what lets OnDisplay restore these values;
        // before the first destroy the sliders keep their default values.
        PlayerPrefs.SetFloat("BgAudio", view.hdm_BgAudioSlider_Slider.value);
        PlayerPrefs.SetFloat("SoundAudio", view.hdm_EffectAudioSlider_Slider.value);
        PlayerPrefs.SetInt("IsSetAudio", 1);
    }

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }

    void BackButtonEvent()
    {
        UIAssets.Hdm_SettingView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_SettingView.Item1.DestroyUI();
        });
    }
    void QuitLoginButtonEvent()
    {
        // Logout order is all UI through the main view's DestoryAllUI, then the socket, then the
        // start view; both user data objects end up null, so views that read UserData.userData
        // need a new login first.
        UIAssets.Hdm_MainView.Item1.DestoryAllUI();

        DrateNia.NetWork.Get.CloseWebSocket();
        UIAssets.Hdm_StartView.Item1.ShowUI();
        UserData.userLoginData = null;
        UserData.userData = null;
    }
    void BgAudioSliderEvent(float value)
    {
        PlayerPrefs.SetFloat("BgAudio", value);
        AudioManager.Instance.RefAllAudioVolume();
    }

    void SoundAudioSliderEvent(float value)
    {
        PlayerPrefs.SetFloat("SoundAudio", value);
        AudioManager.Instance.RefAllAudioVolume();
    }
}
