/*
 * Binding popup that collects a name and an account number, checks that neither is empty, and
 * posts both as a ChangeUserInfo request. On reply code 200 it copies both values into the shared
 * UserData, refreshes the bind-state label on WXInfoView and closes itself. Any other code leaves
 * the popup open with the server message shown.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using UnityEngine.UI;
using YooAsset;
using DrateNia.Audio;
using System;
using MessageProtocol;
using MessageProtocol.Send;
using TMPro;
using UnityEngine.Audio;
using UnityEngine.Events;
using UObject = UnityEngine.Object;
using UnityEngine;


/// <summary>
/// 绑定支付宝界面
/// </summary>
public class BindZFBViewScript: IUIDisplayLife
{

     AutoBindZFBView view; 
    /// <summary>
    /// Plays the "PopupFadeIn" animator state and invokes the callback 0.25 s later, so DestroyUI
    /// runs only after that delay.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }


    public override void OnDisplay()
    {
       
        view = UIAssets.Hdm_BindZFBView.Item2;

       //注册点击事件
       view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
       view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
    }

    private void SureButtonEvent()
    {
        // The checks run in order, so an empty name is reported before the account field is looked
        // at; only emptiness is tested.
        if (view.hdm_NameInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("请输入正确的姓名");
            return;
        }

        if (view.hdm_ZFBInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("请输入正确的支付宝账号");
            return;
        }

        // Runs when the request answers and rereads the input fields at that moment, so whatever
        // the fields hold then is what gets stored and displayed.
        void OnReply(object result)
        {
            var msg = (MessageProtocol.Receive.GeneralMsg) result;
            ToolFunc.ShowSmartTip(msg.msg);
            if (msg.code == 200)
            { 
                UserData.userData.zfbName = view.hdm_NameInputField_InputField.text;
                UserData.userData.zfbNumber = view.hdm_ZFBInputField_InputField.text;
                // The label shows the name followed by the number in parentheses; name A and
                // number 123 give "A(123)".
                UIAssets.Hdm_WXInfoView.Item2.hdm_ZFBBindStateText_Text.text =
                    UserData.userData.zfbName + "(" + UserData.userData.zfbNumber + ")";
                UIAssets.Hdm_WXInfoView.Item2.hdm_ZFBBindStateText_Text.color = ToolFunc.GetColorToString("#9E7F66");
                UIAssets.Hdm_BindZFBView.Item1.CloseAE(() => { UIAssets.Hdm_BindZFBView.Item1.DestroyUI(); });
            }
        }
        HttpInformationManager.OnPostRequest<MessageProtocol.Receive.GeneralMsg>(MsgEnum.ChangeUserInfo, new MessageProtocol.Send.UserData()
        {
            zfbName = view.hdm_NameInputField_InputField.text,
            zfbNumber = view.hdm_ZFBInputField_InputField.text
        }, OnReply);
        
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_BindZFBView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_BindZFBView.Item1.DestroyUI();
        });
    }


}
