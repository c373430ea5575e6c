/*
 * Edits the user's WX number, QQ number and personal signature, starting from the cached
 * UserData.userData. Sure builds a partial update that holds only non-empty fields, refuses a
 * signature over 50 characters and posts ChangeUserInfo. With code 200 the same non-empty values
 * are copied into UserData.userData and the popup closes; with any other code only the server's
 * message appears.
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

public class SJXXInfoViewScript : IUIDisplayLife
{
    AutoSJXXInfoView view;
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
        view = UIAssets.Hdm_SJXXInfoView.Item2;

        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);               //返回按钮
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);               //确定按钮
        view.hdm_QQInputField_InputField.onValueChanged.AddListener(QQInputFieldEvent);
        view.hdm_PersonSignField_InputField.onValueChanged.AddListener(PersonSignFieldEvent);
        initUI();
    }

    private void PersonSignFieldEvent(string value)
    {
        // Shows the current length out of 50, e.g. a 12-character signature shows "（12/50）";
        // typing past 50 is not blocked here, only Sure refuses it.
        view.hdm_FontNumText_Text.text = string.Format("（{0}/50）", value.Length);
    }

    private void QQInputFieldEvent(string value)
    {
        view.hdm_QQInputField_InputField.text = value;
    }

    //社交信息的初始化界面
    void initUI()
    {
        // A stored number that is null shows as an empty field.
        view.hdm_WXInputField_InputField.text = UserData.userData.wxNumber?.ToString() ?? "";
        view.hdm_QQInputField_InputField.text = UserData.userData.qqNumber?.ToString() ?? "";
        // Assigned as stored, without the empty-string fallback used for the two numbers above.
        view.hdm_PersonSignField_InputField.text = UserData.userData.personalizedSignature;
    }

    //返回键按钮
    void BackButtonEvent()
    {
        UIAssets.Hdm_SJXXInfoView.Item1.CloseAE(() => { UIAssets.Hdm_SJXXInfoView.Item1.DestroyUI(); });
    }
    void SureButtonEvent()
    {
        MessageProtocol.Send.UserData tmpData = new MessageProtocol.Send.UserData();
        // Empty fields stay unset on tmpData, so a cleared field is left out of the request rather
        // than sent as empty.
        if (view.hdm_WXInputField_InputField.text.Length >= 1)
        {
            tmpData.wxNumber = view.hdm_WXInputField_InputField.text;
        }
        if (view.hdm_QQInputField_InputField.text.Length >= 1)
        {
            tmpData.qqNumber = view.hdm_QQInputField_InputField.text;
        }
        if (view.hdm_PersonSignField_InputField.text.Length >= 1)
        {
            tmpData.personalizedSignature = view.hdm_PersonSignField_InputField.text;
        }
        // Checked after tmpData is filled but before any request, so an over-long signature sends
        // nothing.
        if (view.hdm_PersonSignField_InputField.text.Length > 50)
        {
            ToolFunc.ShowSmartTip("个性签名过长");
            return;
        }
        HttpInformationManager.OnPostRequest<GeneralMsg>(MsgEnum.ChangeUserInfo, tmpData, (result) =>
        {
            GeneralMsg serverResult = (GeneralMsg)result;
            ToolFunc.ShowSmartTip(serverResult.msg);
            if (serverResult.code == 200)
            {
                // Copies back only the non-empty fields, matching what was sent; the inputs are
                // read again when the reply arrives, so edits made while waiting are the ones
                // cached.
                if (view.hdm_WXInputField_InputField.text.Length >= 1)
                {
                    UserData.userData.wxNumber = view.hdm_WXInputField_InputField.text;
                }
                if (view.hdm_QQInputField_InputField.text.Length >= 1)
                {
                    UserData.userData.qqNumber = view.hdm_QQInputField_InputField.text;
                }
                if (view.hdm_PersonSignField_InputField.text.Length >= 1)
                {
                    UserData.userData.personalizedSignature = view.hdm_PersonSignField_InputField.text;
                }
                // The popup closes only on success, so the user can retry after a failed save.
                UIAssets.Hdm_SJXXInfoView.Item1.CloseAE(() => { UIAssets.Hdm_SJXXInfoView.Item1.DestroyUI(); });
            }
        });

    }

}
