/*
 * Account-deletion popup. The confirm button asks for confirmation through ToolFunc.PopUpTip, then
 * posts a DelUserInfo request with no body. On code 200 it tears down the UI, closes the socket,
 * returns to the start view and clears the logged-in user state. Other codes only show the server
 * message and keep the popup.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using UnityEngine.UI;
using YooAsset;
using DrateNia.Audio;
using System;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using TMPro;
using UnityEngine.Audio;
using UnityEngine.Events;
using UObject = UnityEngine.Object;
using UnityEngine;


/// <summary>
/// 注销账号
/// </summary>
public class LoginOutViewScript: IUIDisplayLife
{
    private AutoLoginOutView view;


    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_LoginOutView.Item2;
        //注册点击事件
       view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
       view.hdm_SureButton_Button.onClick.AddListener(SureBtnEvent);
    }
    
    private void BackButtonEvent()
    {
        UIAssets.Hdm_LoginOutView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_LoginOutView.Item1.DestroyUI();
        });
    }

    private void SureBtnEvent()
    {
        ToolFunc.PopUpTip("您确定要注销账号吗？", null, () =>
        {
            HttpInformationManager.OnPostRequest<MessageProtocol.Receive.GeneralMsg>(MsgEnum.DelUserInfo, null,
                result =>
                {
                    var Result = (MessageProtocol.Receive.GeneralMsg) result;
                    if (Result.code == 200)
                    {
                        // Order matters. All UI under the main view is destroyed and the WebSocket
                        // is closed before StartView is shown, and the UserData references are
                        // nulled last. Any code that reads UserData.userData after this sees null.
                        UIAssets.Hdm_MainView.Item1.DestoryAllUI();
                        DrateNia.NetWork.Get.CloseWebSocket();
                        UIAssets.Hdm_StartView.Item1.ShowUI();
                        UserData.userLoginData = null;
                        UserData.userData = null;
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(Result.msg);
                    }
                });
        });
    }

}
