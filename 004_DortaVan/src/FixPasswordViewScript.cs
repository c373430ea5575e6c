/*
 * Runs a password-reset form. The verify button requests an SMS code for the phone field and, on a
 * 200 reply, starts the same 60-second label countdown in Update. The confirm button checks the
 * three inputs and posts them as a ForgetPassword message. Server errors appear in pop-up tips,
 * and a successful reset shows the server message and destroys the view when that tip closes. The
 * phone field is prefilled from UserData.userData when it is set.
 */
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using UserLogin = MessageProtocol.Receive.UserLogin;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class FixPasswordViewScript : IUIDisplayLife
{
    AutoFixPasswordView view;

    /// <summary>
    /// Countdown seconds; only decreases while isTimeDown is true and is reset to 60 when it
    /// expires.
    /// </summary>
    float addTime = 60;

    bool isTimeDown = false;

    private void Update()
    {
        if (isTimeDown)
        {
            addTime -= Time.deltaTime;
            // The label shows the floor of the remaining time, so 42.7 seconds left shows 42.
            view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = string.Format("获取验证码({0})", Math.Floor(addTime));
            if (addTime <= 0)
            {
                isTimeDown = false;
                addTime = 60;
                view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = "获取验证码";
            }
        }
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_FixPasswordView.Item2;
        view.hdm_VerifyBtn_Button.onClick.AddListener(VerifyBtnEvent);
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        if (UserData.userData!=null)
        {
            view.hdm_PhoneNumberInputField_InputField.text=UserData.userData.userTel;
        }
    }
    /// <summary>
    /// Plays the exit animation and waits 0.25 s before running action, so the caller's teardown
    /// happens after the animation has had time to play.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        view.hdm_BgImage_Animator.Play("StartViewOut");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }

    void VerifyBtnEvent()
    {
        if (isTimeDown)
        {
            return;
        }
        // isTimeDown is set only after a 200 reply, so the button stays usable after a failed
        // request.
        HttpInformationManager.OnGetRequest<GeneralMsg>("/common/sendSms?userTel=" + view.hdm_PhoneNumberInputField_InputField.text, (result) =>
        {
            var data = (GeneralMsg)result;
            if (data.code == 200)
            {
                isTimeDown = true;
            }
            else
            {

                ToolFunc.PopUpTip(data.msg, null, null);
            }
        });


    }

    void SureButtonEvent()
    {
        // Fields are checked in the order phone, new password, code; only the first empty one is
        // reported and nothing is sent.
        if (view.hdm_PhoneNumberInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("手机号为空，请输入", null, null);
            return;
        }
        if (view.hdm_PasswordInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("新密码为空，请输入", null, null);
            return;
        }
        if (view.hdm_VerifyInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("验证码为空，请输入", null, null);
            return;
        }
        ForgetPassword msg = new ForgetPassword() { userTel = view.hdm_PhoneNumberInputField_InputField.text, passWord = view.hdm_PasswordInputField_InputField.text, verificationCode = view.hdm_VerifyInputField_InputField.text };
        // The reply is read as UserLogin, but only its code and msg are used here.
        HttpInformationManager.OnPostRequest<UserLogin>(MsgEnum.ForgetPassword, msg, (result) =>
        {
            UserLogin data = (UserLogin)result;
            if (data.code == 200)
            {
                ToolFunc.PopUpTip(data.msg, null, () =>
                {
                    //关闭窗口
                    UIAssets.Hdm_FixPasswordView.Item1.DestroyUI();
                });

            }
            else
            {
                ToolFunc.PopUpTip(data.msg, null, null);

            }
        });
    }

    private void BackButtonEvent()
    {

        UIAssets.Hdm_FixPasswordView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_FixPasswordView.Item1.DestroyUI();
        });
    }
}
