/*
 * Drives the phone-number login screen. OnDisplay binds the buttons and chooses which controls
 * show from GameGeneralData.IosIsFix. LoginButtonEvent checks the inputs, locks the login button
 * for five seconds and posts the credentials. On a 200 reply, HttpLoginSuccess stores the login
 * data and token on DrateNia.NetWork, fetches the user info and opens the connection through
 * CreatConnect; only then does it swap this view for the main view and check the real-name state.
 * The SMS button starts a 60-second countdown that Update draws on its label; VerifyBtnEvent and
 * Update share isTimeDown and addTime.
 */
using BestHTTP.WebSocket;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.UI;

public class LoginViewScript : IUIDisplayLife
{
    /// <summary>
    /// Set in OnDisplay from UIAssets; every handler reads the input fields through it, so none of
    /// them may run before OnDisplay.
    /// </summary>
    private AutoLoginView view;
    /// <summary>
    /// True while the SMS countdown runs; set only on a 200 reply to the SMS request and cleared by
    /// Update when addTime reaches zero.
    /// </summary>
    private bool isTimeDown = false;
    /// <summary>
    /// Holds the five-second re-enable delay from the last login attempt, so OnDestroyUI can kill
    /// it once the view is gone.
    /// </summary>
    private Tween tween;

    public override void OnCloseAE(System.Action action = null)
    {
        // The caller's action, such as destroying the view in BackBtnEvent, runs 0.25 s after the
        // out animation starts.
        view.hdm_BgImage_Animator.Play("StartViewOut");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action.Invoke();
        });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_LoginView.Item2;

        // An open socket is closed first; a new one is opened only after a successful login in
        // HttpLoginSuccess.
        DrateNia.NetWork.Get.CloseWebSocket();

        view.hdm_BackBtn_Button.onClick.AddListener(BackBtnEvent);
        view.hdm_VerifyBtn_Button.onClick.AddListener(VerifyBtnEvent);
        // The login button is cleared before its handler is added, so it holds one runtime
        // listener however often OnDisplay runs.
        view.hdm_LoginButton_Button.onClick.RemoveAllListeners();
        view.hdm_LoginButton_Button.onClick.AddListener(LoginButtonEvent);
        view.hdm_RegisterButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_RegisterAccountView.Item1.ShowUI();
        });
        view.hdm_FixPasswardButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_FixPasswordView.Item1.ShowUI();
        });
        // Both modes show the password field and hide the verify field. With IosIsFix at 0 the
        // register and fix-password buttons show and the tip text hides; otherwise it is the
        // reverse. StartViewScript sets IosIsFix from the app version check.
        if (GameGeneralData.IosIsFix == 0)
        {
            view.hdm_VerifyInputField_RectTransform.gameObject.SetActive(false);
            view.hdm_PasswardInputField_RectTransform.gameObject.SetActive(true);
            view.hdm_TipText_RectTransform.gameObject.SetActive(false);
            view.hdm_RegisterButton_Button.gameObject.SetActive(true);
            view.hdm_FixPasswardButton_Button.gameObject.SetActive(true);
        }
        else
        {
            view.hdm_VerifyInputField_RectTransform.gameObject.SetActive(false);
            view.hdm_PasswardInputField_RectTransform.gameObject.SetActive(true);
            view.hdm_TipText_RectTransform.gameObject.SetActive(true);
            view.hdm_RegisterButton_Button.gameObject.SetActive(false);
            view.hdm_FixPasswardButton_Button.gameObject.SetActive(false);
        }
    }

    public override void OnDestroyUI()
    {
        if (tween != null) tween.Kill();
    }

    private float addTime = 60;

    private void Update()
    {
        if (isTimeDown)
        {
            // Counts down in frame time, and Math.Floor shows whole seconds: with 59.7 s left the
            // label shows 59.
            addTime -= Time.deltaTime;
            view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = $"获取验证码({System.Math.Floor(addTime)})";
            // At zero the countdown stops, addTime is reset to 60 for the next request and the
            // label drops the number.
            if (addTime <= 0)
            {
                isTimeDown = false;
                addTime = 60;
                view.hdm_VerifyBtn_Button.transform.GetChild(0).GetComponent<Text>().text = $"获取验证码";
            }
        }
    }

    private void BackBtnEvent()
    {
        // The start view opens only after the exit animation, and this view is destroyed first.
        UIAssets.Hdm_LoginView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_LoginView.Item1.DestroyUI();
            UIAssets.Hdm_StartView.Item1.ShowUI();
        });
    }

    private void VerifyBtnEvent()
    {
        // Taps during the countdown are ignored; the countdown itself starts only when the server
        // replies 200.
        if (isTimeDown) return;


        // The text of the id field goes into the query as typed. A non-200 reply shows the
        // server's message and starts no countdown.
        HttpInformationManager.OnGetRequest<GeneralMsg>("/common/sendSms?userTel=" + view.hdm_IdInputField_InputField.text,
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

    private void LoginButtonEvent()
    {
        if (view.hdm_IdInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("账号为空，请输入");
            return;
        }

        if (GameGeneralData.IosIsFix == 0)
        {
            if (view.hdm_PasswardInputField_InputField.text.Length <= 0)
            {
                ToolFunc.ShowSmartTip("密码为空，请输入");
                return;
            }
        }
        else
        {
            if (view.hdm_PasswardInputField_InputField.text.Length <= 0)
            {
                ToolFunc.ShowSmartTip("密码为空，请输入");
                return;
            }
        }

        // The button is disabled at once, so a double tap sends one request, and re-enabled five
        // seconds later whatever the reply.
        view.hdm_LoginButton_Button.enabled = false;

        tween = ToolFunc.DelayFunc(5, () =>
        {
            view.hdm_LoginButton_Button.enabled = true;
        });

        if (GameGeneralData.IosIsFix == 0)
        {
            SendTestLoginMessage();
        }
        else
        {
            SendTestLoginMessage();
        }
    }

    /// <summary>
    /// 登录
    /// </summary>
    private void SendLoginMessage()
    {
        // Verification-code login posts the phone number and the code from the verify field, and
        // hands a 200 reply to HttpLoginSuccess as the password login does.
        string net = "/user/loginByVerificationCode";
        VerLoginSendData sendData = new VerLoginSendData();
        sendData.userTel = view.hdm_IdInputField_InputField.text;
        sendData.verificationCode = view.hdm_VerifyInputField_InputField.text;

        HttpInformationManager.OnPostRequest<MessageProtocol.Receive.UserLogin>(net, sendData,
            (result) =>
            {
                MessageProtocol.Receive.UserLogin data = (MessageProtocol.Receive.UserLogin)result;

                if (data.code == 200)
                {
                    HttpLoginSuccess(data);
                }
                else
                {
                    ToolFunc.PopUpTip(data.msg);
                }
            }
        );
    }

    private void SendTestLoginMessage()
    {
        // Password login posts the id field as userTel and the password field to MsgEnum.Login; a
        // non-200 reply shows the server message as a smart tip.
        MessageProtocol.Send.UserLogin sendData = new MessageProtocol.Send.UserLogin();
        sendData.userTel = view.hdm_IdInputField_InputField.text;
        sendData.passWord = view.hdm_PasswardInputField_InputField.text;

        HttpInformationManager.OnPostRequest<MessageProtocol.Receive.UserLogin>(MsgEnum.Login, sendData,
            (result) =>
            {
                MessageProtocol.Receive.UserLogin data = (MessageProtocol.Receive.UserLogin)result;

                if (data.code == 200)
                {
                    HttpLoginSuccess(data);
                }
                else
                {
                    ToolFunc.ShowSmartTip(data.msg);
                }

            }
        );
    }

    private void HttpLoginSuccess(MessageProtocol.Receive.UserLogin data)
    {
        // The steps run in order: store the login data and token, fetch the user info, connect,
        // then switch views. A failure at the user-info step shows its message and leaves this
        // view open.
        UserData.userLoginData = data.data;
        DrateNia.NetWork.userId = UserData.userLoginData.userId;

        DrateNia.NetWork.Get.UserToken = UserData.userLoginData.token;

        HttpInformationManager.OnPostRequest<GetUserInfo>(MsgEnum.GetUserInfo, new NullData(),
            (result) =>
            {
                GetUserInfo info = (GetUserInfo)result;
                if (info.code == 200)
                {
                    UserData.userData = info.data;
                    // The view switch waits for the connection callback, and the real-name check
                    // runs after the main view is shown.
                    DrateNia.NetWork.Get.CreatConnect(true, () =>
                    {
                        UIAssets.Hdm_LoginView.Item1.DestroyUI();
                        UIAssets.Hdm_MainView.Item1.ShowUI();

                        AudioManager.Instance.ChangeCurBgm("PaiQianBgm");

                        //实名认证
                        CheckRealNameInfo();
                    });
                }
                else
                {
                    ToolFunc.PopUpTip(info.msg);
                }
            }
        );
    }

    private void CheckRealNameInfo()
    {
        // Any isSign other than 1 or 2, for example 0, opens the real-name form and plays its show
        // animation.
        if (UserData.userData.isSign != 1 && UserData.userData.isSign != 2)
        {
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowUI();
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowAE();
        }
    }

    private void CheckBindPhoneNum()
    {
        // A stored phone number shorter than 10 characters opens the bind-phone view with its show
        // animation.
        if (UserData.userData.userTel.Length < 10)
        {
            UIAssets.Hdm_BindPhoneView.Item1.ShowUI();
            UIAssets.Hdm_BindPhoneView.Item1.ShowAE();
        }
    }

}
