/*
 * Runs the account-registration form. VerifyBtnEvent needs an 11-character phone number, requests
 * an SMS code and, on a 200 reply, starts a 60-second countdown that Update draws on the verify
 * button label. SureButtonEvent checks that phone, password and code are filled and posts them to
 * /user/register. On success it shows a tip whose callback closes and destroys the view.
 */
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class RegisterAccountViewScript : IUIDisplayLife
{
    AutoRegisterAccountView view;
    /// <summary>
    /// Seconds left on the SMS countdown; reset to 60 when it reaches zero.
    /// </summary>
    float addTime = 60;
    bool isTimeDown = false;
    /// <summary>
    /// Set before the register post and cleared in its reply.
    /// </summary>
    private bool SureBtnIsClick = false;

    private void Update()
    {
        if (isTimeDown)
        {
            // With 12.4 s left the label shows 12; at or below zero the countdown stops and the
            // label loses its number.
            addTime -= Time.deltaTime;
            view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = $"获取验证码({System.Math.Floor(addTime)})";
            if (addTime <= 0)
            {
                isTimeDown = false;
                addTime = 60;
                view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = $"获取验证码";
            }
        }
    }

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
        view = UIAssets.Hdm_RegisterAccountView.Item2;

        view.hdm_VerifyBtn_Button.onClick.AddListener(VerifyBtnEvent);
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
        view.hdm_BackBtn_Button.onClick.AddListener(BackButtonEvent);
    }

    private void VerifyBtnEvent()
    {
        // Only the length is checked: exactly 11 characters, whatever they are.
        if (view.hdm_PhoneNumberInputField_InputField.text.Length != 11)
        {
            ToolFunc.ShowSmartTip("请输入正确的手机号");
            return;
        }

        // This check comes after the length check, so a wrong-length number still gets the tip
        // during a countdown.
        if (isTimeDown) return;


        HttpInformationManager.OnGetRequest<GeneralMsg>("/common/sendSms?userTel=" + view.hdm_PhoneNumberInputField_InputField.text,
            (result) =>
            {
                GeneralMsg data = (GeneralMsg)result;
                if (data.code != 200)
                {
                    ToolFunc.PopUpTip(data.msg);
                    return;
                }
                isTimeDown = true;
            }
        );
    }

    private void SureButtonEvent()
    {
        if (view.hdm_PhoneNumberInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("手机号为空，请输入");
            return;
        }

        if (view.hdm_PasswordInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("密码为空，请输入");
            return;
        }

        if (view.hdm_VerifyInputField_InputField.text.Length <= 0)
        {
            ToolFunc.PopUpTip("验证码为空，请输入");
            return;
        }

        // Registration reuses the login send type and fills verificationCode as well as phone and
        // password.
        MessageProtocol.Send.UserLogin sendData = new MessageProtocol.Send.UserLogin();
        sendData.userTel = view.hdm_PhoneNumberInputField_InputField.text;
        sendData.passWord = view.hdm_PasswordInputField_InputField.text;
        sendData.verificationCode = view.hdm_VerifyInputField_InputField.text;

        SureBtnIsClick = true;

        HttpInformationManager.OnPostRequest<GeneralMsg>("/user/register", sendData,
            (result) =>
            {
                GeneralMsg data = (GeneralMsg)result;

                SureBtnIsClick = false;

                //注册成功后返回登录界面
                if (data.code == 200)
                {
                    // BackButtonEvent is passed as the tip's second callback, with null as the
                    // first.
                    ToolFunc.PopUpTip("注册成功", null, () =>
                    {
                        BackButtonEvent();
                    });
                }
                else
                {
                    ToolFunc.PopUpTip(data.msg);
                }


            }
        );


    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_RegisterAccountView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_RegisterAccountView.Item1.DestroyUI();
        });
    }
}
