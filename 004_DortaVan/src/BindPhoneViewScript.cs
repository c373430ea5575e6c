/*
 * Drives a phone-binding form. OnDisplay caches the view and wires its buttons. The verify button
 * asks the server to text a code to the typed number. The confirm button posts the number, the
 * code and the stored invite code. A successful code request sets isTimeDown, which makes Update
 * run a 60-second countdown on the verify button label and blocks new requests until it ends,
 * while closing plays an exit animation and runs the caller's action 0.25 s later.
 */
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
public class BindPhoneNumSendData
{
    public string userTel;

    public string verificationCode;

    public string invitationUserId;
}

public class BindPhoneViewScript : IUIDisplayLife
{
    AutoBindPhoneView view;
    /// <summary>
    /// Seconds left in the resend countdown; Update lowers it and puts it back to 60 when it
    /// reaches zero.
    /// </summary>
    float addTime = 60;

    bool isTimeDown = false;
    public override void OnCloseAE(Action action = null)
    {
        view.hdm_BgImage_Animator.Play("StartViewOut");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_BindPhoneView.Item2;
        view.hdm_BackButton_Button.gameObject.SetActive(false);
        // Listeners are cleared before adding, so a repeat OnDisplay on the same view does not
        // make one click fire twice.
        view.hdm_VerifyBtn_Button.onClick.RemoveAllListeners();
        view.hdm_VerifyBtn_Button.onClick.AddListener(VerifyBtnEvent);
        view.hdm_SetBtn_Button.onClick.RemoveAllListeners();
        view.hdm_SetBtn_Button.onClick.AddListener(SetBtnEvent);
        view.hdm_SureButton_Button.onClick.RemoveAllListeners();
        view.hdm_SureButton_Button.onClick.AddListener(SureBtnEvent);

        // The invite field is filled but not editable; SureBtnEvent reads UserData.InviteCode
        // directly, not this field's text.
        view.hdm_InviteInput_InputField.enabled=false;
        view.hdm_InviteInput_InputField.text = UserData.InviteCode;
    }
    void SureBtnEvent()
    {
        var url = "/user/bindingUserTel";
        BindPhoneNumSendData sdata = new BindPhoneNumSendData();
        sdata.userTel = view.hdm_PhoneInput_InputField.text;
        sdata.verificationCode = view.hdm_VerifyInputField_InputField.text;
        sdata.invitationUserId = UserData.InviteCode;
        HttpInformationManager.OnPostRequest<GeneralMsg>(url, sdata, (result) =>
         {
             var data = (GeneralMsg)result;
             if (data.code == 200)
             {
                 ToolFunc.ShowSmartTip("绑定成功");
                 UIAssets.Hdm_BindPhoneView.Item1.DestroyUI();
             }
             else
             {
                 ToolFunc.ShowSmartTip(data.msg);
             }
         });

    }
    void SetBtnEvent()
    {

    }
    void VerifyBtnEvent()
    {
        if (isTimeDown)
        {
            return;
        }
        // The countdown starts only on a 200 reply, so a failed send leaves the button usable for
        // another try.
        HttpInformationManager.OnGetRequest<GeneralMsg>("/common/sendSms?userTel=" + view.hdm_PhoneInput_InputField.text, (result) =>
         {
             var data = (GeneralMsg)result;
             if (data.code == 200)
             {
                 isTimeDown = true;
             }
             else
             {
                 ToolFunc.ShowSmartTip(data.msg);
             }
         });


    }
    void BackBtnEvent()
    {

        UIAssets.Hdm_BindPhoneView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_BindPhoneView.Item1.DestroyUI();
        });
    }

    private void Update()
    {
        if (isTimeDown)
        {
            addTime -= Time.deltaTime;
            // Math.Floor drops the fraction, so the label never shows 60: one frame after start,
            // 60 - 0.02 = 59.98 shows 59.
            view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = string.Format("获取验证码({0})", Math.Floor(addTime));
            if (addTime <= 0)
            {
                isTimeDown = false;
                addTime = 60;
                view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = "获取验证码";
            }
        }
    }
}
