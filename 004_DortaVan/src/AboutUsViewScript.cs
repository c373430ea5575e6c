/*
 * Drives the about-us popup. OnDisplay wires four buttons, and two of them open other popups
 * through their controllers. The back button closes this popup through OnCloseAE and destroys it
 * in the callback. OnCloseAE delays that callback so the close animation can start first.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using UnityEngine.UI;
using YooAsset;
using DrateNia.Audio;
using System;
using TMPro;
using UnityEngine.Audio;
using UnityEngine.Events;
using UObject = UnityEngine.Object;
using UnityEngine;


/// <summary>
/// 关于我们界面
/// </summary>
public class AboutUsViewScript: IUIDisplayLife
{

    private AutoAboutUsView view; 

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
  


    public override void OnDisplay()
    {
        // Item2 of the UIAssets entry is the view that holds the widgets. Item1 is the controller
        // that shows, closes and destroys the popup.
        view = UIAssets.Hdm_AboutUsView.Item2;
        
        //注册点击事件
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_YHXYButton_Button.onClick.AddListener(YHXYButtonEvent);
        view.hdm_YSZCButton_Button.onClick.AddListener(YSZCButtonEvent);
        view.hdm_GRXXQDButton_Button.onClick.AddListener(GRXXQDButtonEvent);
        
        
    }

    private void GRXXQDButtonEvent()
    {

    }

    private void YSZCButtonEvent()
    {
      UIAssets.Hdm_PrivacyAgreementPopUp.Item1.ShowUI();
    }

    private void YHXYButtonEvent()
    {
        UIAssets.Hdm_UserAgreementPopUp.Item1.ShowUI();
    }
    
    
    private void BackButtonEvent()
    {
        UIAssets.Hdm_AboutUsView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_AboutUsView.Item1.DestroyUI();
        });
    }


}
