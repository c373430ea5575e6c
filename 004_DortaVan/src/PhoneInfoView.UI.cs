/*
 * Shows the phone number from the cached UserData.userData in a popup whose back button fades it
 * out and then destroys it.
 */
using BestHTTP;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PhoneInfoViewScript : IUIDisplayLife
{
    AutoPhoneInfoView view;
    /// <summary>
    /// Starts the popup clip and runs action after 0.25 s, so the view is destroyed only after the
    /// animation has had time to play.
    /// </summary>
    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, delegate ()
        {
            action();
        });
    }
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_PhoneInfoView.Item2;

        view.valvivo_BackButton_Button.onClick.AddListener(BackButtonEvent);               //返回按钮

        initUI();
    }
    //手机信息的初始化界面
    void initUI()
    {
        // Any value shorter than 10 characters, an empty string included, shows "无" instead of the
        // number; userTel must be non-null here.
        if (UserData.userData.userTel.Length<10)
        {
            view.valvivo_PhoneText_Text.text = "无";
            return;
        }
        view.valvivo_PhoneText_Text.text = UserData.userData.userTel;
    }

    //返回键按钮
    void BackButtonEvent()
    {
        UIAssets.Hdm_PhoneInfoView.Item1.CloseAE(()=> { UIAssets.Hdm_PhoneInfoView.Item1.DestroyUI(); });
    }

}
