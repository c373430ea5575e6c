/*
 * Runs the real-name form. OnDisplay hides the back button and binds the confirm button, which
 * checks that name and id number are filled, sends them in a GET query and blocks repeat taps
 * until the reply. A 200 reply triggers a post for the real-name info, which copies isSign into
 * UserData.userData and dispatches RealNameSuccess. The form closes through BackButtonEvent
 * without waiting for that post.
 */
using BestHTTP.WebSocket;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using GetBackPackData = MessageProtocol.Send.GetBackPackData;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RealNameAuthenticationScript : IUIDisplayLife
{
    AutoRealNameAuthentication view;
    /// <summary>
    /// Sent as the type query value; nothing here changes it from 0.
    /// </summary>
    int type = 0;
    int btnCd = 5;

    public override void OnCloseAE(System.Action action = null)
    {
        view.hdm_BgImage_Animator.Play("StartViewOut");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action.Invoke();
        });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_RealNameAuthentication.Item2;

        // With the back button hidden, this code closes the form only after a successful submit.
        view.hdm_BackButton_Button.gameObject.SetActive(false);

        view.hdm_SureButton_Button.onClick.RemoveAllListeners();
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
    }


    public override void OnInitData(params object[] initData)
    {
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_RealNameAuthentication.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_RealNameAuthentication.Item1.DestroyUI();
            // Asked once the view is gone, so that MainView's guide, which waits while it is open, runs.
            MessageSend.SendMessagePack("1124", new GetBackPackData { type = 0 });
        });
    }

    /// <summary>
    /// Set when a request is sent and cleared when its reply arrives; while it is set, further taps
    /// only show a waiting tip.
    /// </summary>
    bool SureBtnIsClick = false;

    private void SureButtonEvent()
    {
        if (SureBtnIsClick)
        {
            ToolFunc.ShowSmartTip("服务器响应中");
            return;
        }

        if (view.hdm_NameInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("请输入姓名");
            return;
        }

        if (view.hdm_IdInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("请输入身份证号");
            return;
        }

        // The name and id number go into the query exactly as typed.
        var api = $"/common/realNameAli?idCardName={view.hdm_NameInputField_InputField.text}&idCardNumber={view.hdm_IdInputField_InputField.text}&type={type}";

        SureBtnIsClick = true;

        HttpInformationManager.OnGetRequest<GeneralMsg>(api,
            (result) =>
            {
                // Cleared before the code check, so a failed submit can be retried.
                SureBtnIsClick = false;
                GeneralMsg data = (GeneralMsg)result;

                if (data.code != 200)
                {
                    ToolFunc.PopUpTip(data.msg, () =>
                    {

                    }, () =>
                    {

                    });
                    return;
                }

                HttpInformationManager.OnPostRequest<RealNameInfoMsg>("/user/getRealNameInfo", null,
                (infoResult) =>
                {
                    RealNameInfoMsg info = (RealNameInfoMsg)infoResult;

                    if (info.code == 200)
                    {
                        UserData.userData.isSign = info.data.isSign;
                        EventManager.Instance.Dispatch(LocalMsgEnum.RealNameSuccess, EventArgs<int>.CreateEventArgs(1));
                    }
                });

                // Runs right after the info post is sent, not inside its callback, so the form
                // closes whether or not that post succeeds.
                BackButtonEvent();
            }
        );
    }
}
