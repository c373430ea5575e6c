/*
 * Nickname popup. The confirm button accepts 1 to 6 characters and sends the name as a
 * ChangeUserInfo request. On reply code 200 it stores the name in UserData, pushes it to the name
 * labels of MainView and NewPersonalInfoView, then closes. The server message is shown for every
 * reply, successful or not.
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
/// 修改名称
/// </summary>
public class ChangeNamePopUpScript: IUIDisplayLife
{
    public override void OnDisplay()
    {
        //注册点击事件
       UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
       UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
    }
    
    public override void OnCloseAE(Action action = null)
    {
        // Plays "PopupFadeIn" and runs the callback after 0.25 s. The back path and the success
        // path both pass DestroyUI here, so the popup is destroyed only after that delay.
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }



    private void BackButtonEvent()
    {
        UIAssets.Hdm_ChangeNamePopUp.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_ChangeNamePopUp.Item1.DestroyUI();
        });
    }

    private void SureButtonEvent()
    {
           
        // Length counts UTF-16 chars, so a 7-character entry such as "abcdefg" is rejected here
        // and no request is sent.
        if (UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_NameInputField_InputField.text.Length <= 0 ||
            UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_NameInputField_InputField.text.Length> 6
           )
        {
            ToolFunc.ShowSmartTip("请输入正确的昵称");
            return;
        }

        void OnReply(object result)
        {
            var msg = (MessageProtocol.Receive.GeneralMsg) result;
            ToolFunc.ShowSmartTip(msg.msg);
            if (msg.code == 200)
            {

                UserData.userData.name = UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_NameInputField_InputField.text;
                UIAssets.Hdm_MainView.Item2.hdm_Name_Text.text = UserData.userData.name;
                UIAssets.Hdm_NewPersonalInfoView.Item2.valvivo_UserNameText_Text.text = UserData.userData.name;
                UIAssets.Hdm_ChangeNamePopUp.Item1.CloseAE(() => { UIAssets.Hdm_ChangeNamePopUp.Item1.DestroyUI(); });


            }
        }

        HttpInformationManager.OnPostRequest<MessageProtocol.Receive.GeneralMsg>(MsgEnum.ChangeUserInfo, new MessageProtocol.Send.UserData()
        {
            name = UIAssets.Hdm_ChangeNamePopUp.Item2.hdm_NameInputField_InputField.text
        }, OnReply);
    }
}
