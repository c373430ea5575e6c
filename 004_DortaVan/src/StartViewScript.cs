/*
 * Runs the start screen. On display it starts the login music, or, when
 * NetRoot.instance.isAndroidShenHe is set, goes straight to the wallpaper view. Otherwise it binds
 * the buttons, restores the agree toggle from PlayerPrefs and asks for the latest app version, and
 * Update repeats that request every 3 s until a reply arrives. The reply decides which login
 * buttons appear and sets GameGeneralData.IosIsFix, which LoginViewScript reads. Phone login
 * either opens the login view or, in test mode, posts fixed credentials through the same success
 * chain as the login view.
 */
using MessageProtocol.Receive;
using MessageProtocol.Send;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using DortaVan.UIFrame;
using BestHTTP.WebSocket;
using Newtonsoft.Json;

public class StartViewScript : IUIDisplayLife
{
    AutoStartView view;
    /// <summary>
    /// Set by the first version reply of any code; until then Update keeps retrying.
    /// </summary>
    private bool isGetAppVersionInfo = false;
    /// <summary>
    /// Seconds since the last version request; Update sends a new one once this passes 3.
    /// </summary>
    private float addTime = 0;

    public override void OnDisplay()
    {
        ToolFunc.DelayFunc(0.5f, () =>
        {
            AudioManager.Instance.ChangeCurBgm("LoginBGM");
        });

        view = UIAssets.Hdm_StartView.Item2;
        // In this mode the start view removes itself, and none of the buttons are bound.
        if (NetRoot.instance.isAndroidShenHe)
        {
            UIAssets.Hdm_StartView.Item1.DestroyUI();
            UIAssets.Hdm_WallpaperView.Item1.ShowUI();
        }
        else
        {
            view.hdm_WXLoginButton_Button.onClick.AddListener(WXLoginBtnEvent);
            view.hdm_PhoneLoginButton_Button.onClick.AddListener(PhoneLoginButtonEvent);
            view.hdm_IAgreeToggle_Toggle.onValueChanged.AddListener(IAgreeToggleEvent);
            view.hdm_PrivacyAgreementButton_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_PrivacyAgreementPopUp.Item1.ShowUI();
            });
            view.hdm_AgreementButton_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_UserAgreementPopUp.Item1.ShowUI();
            });

            // Restores the last choice; a missing key reads as 0, so the box then starts unticked.
            view.hdm_IAgreeToggle_Toggle.isOn = PlayerPrefs.GetInt("IAgree") == 1 ? true : false;

            PostGetAppVersion();

            // The click effect view is shown only if the UI frame does not hold one yet, so coming
            // back to this view adds no second one.
            if (!UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey("ClickEffectView"))
            {
                UIAssets.Hdm_ClickEffectView.Item1.ShowUI();
            }
        }
    }

    private void Update()
    {
        if (!isGetAppVersionInfo)
        {
            addTime += Time.deltaTime;
        }

        // If no reply has come after 3.02 s, a new request goes out and the timer restarts. Any
        // reply, even a non-200 one, stops the retries.
        if (addTime > 3 && !isGetAppVersionInfo)
        {
            PostGetAppVersion();
            addTime = 0;
        }
    }

    private void PostGetAppVersion()
    {
        // A null MsgEnum.GetLast becomes an empty path.
        HttpInformationManager.OnGetRequest<GetAppUpdateData>(MsgEnum.GetLast ?? "",
            (result) =>
            {
                isGetAppVersionInfo = true;

                GetAppUpdateData appUpdateData = (GetAppUpdateData)result;
                if (appUpdateData.code != 200)
                {
                    ToolFunc.PopUpTip(appUpdateData.msg);
                    return;
                }

                // The general fields are replaced at once by the Android ones, so only
                // appVersionAndroid and remarkAndroid decide the branch below.
                string virtualVersion = appUpdateData.data.appVersion;
                string iosRemark = appUpdateData.data.remark;

                virtualVersion = appUpdateData.data.appVersionAndroid;
                iosRemark = appUpdateData.data.remarkAndroid;

                // Debug mode forces the version to match the installed one, so the first branch is
                // taken, and it shows phone login as well.
                if (NetRoot.instance.DebugMode)
                {
                    virtualVersion = Application.version;

                    //安卓测试阶段放开手机号登录
                    view.hdm_PhoneLoginButton_Button.gameObject.SetActive(true);
                }

                // A match with appVersionAndroid sets IosIsFix to 1 and shows phone login for
                // isNeiCe, or the WX button otherwise. A match with remarkAndroid sets IosIsFix to
                // 0 and shows phone login. Any other version gets an update prompt whose two
                // callbacks both open updateUrl, and no button is activated.
                if (Application.version == virtualVersion)
                {
                    GameGeneralData.IosIsFix = 1;
                    if (NetRoot.instance.isNeiCe)
                    {
                        view.hdm_PhoneLoginButton_Button.gameObject.SetActive(true);
                        view.hdm_IAgreeToggle_Toggle.gameObject.SetActive(true);
                    }
                    else
                    {
                        //微信登录
                        view.hdm_WXLoginButton_Button.gameObject.SetActive(true);
                        view.hdm_IAgreeToggle_Toggle.gameObject.SetActive(true);
                    }

                }
                else if (Application.version == iosRemark)
                {
                    //手机登录
                    GameGeneralData.IosIsFix = 0;
                    view.hdm_PhoneLoginButton_Button.gameObject.SetActive(true);
                    view.hdm_IAgreeToggle_Toggle.gameObject.SetActive(true);
                }
                else
                {
                    //弹出提示框
                    ToolFunc.PopUpTip("版本已更新，请前往下载最新版本", () =>
                    {
                        Application.OpenURL(appUpdateData.data.updateUrl);

                    }, () => 
                    {
                        Application.OpenURL(appUpdateData.data.updateUrl);
                    });
                }
            }
        );
    }

    string APPID = "YOUR_WECHAT_APP_ID";

    private AndroidJavaClass jc;
    private AndroidJavaObject jo;

    private void Start()
    {
        // Gets the current Android activity through UnityPlayer and calls its RegisterApp with
        // APPID; jo is kept for the Login call in WXLoginBtnEvent.
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("RegisterApp",APPID);

        Debug.Log("RegisterApp成功................");
    }

    private AndroidJavaClass jc2;
    private AndroidJavaObject jo2;

    private void WXLoginBtnEvent()
    {
        // A WXLoginScript is added to the WXLoginObject child only if it has none. The activity's
        // Login is then called and the button disabled, and nothing in this class re-enables it.
        if (transform.Find("WXLoginObject").GetComponent<WXLoginScript>() == null)
        {
            transform.Find("WXLoginObject").gameObject.AddComponent<WXLoginScript>();
        }

        jo.Call("Login");
        view.hdm_WXLoginButton_Button.enabled = false;
    }

    private void PhoneLoginButtonEvent()
    {
        // Phone login requires the agree toggle to be on.
        if (!view.hdm_IAgreeToggle_Toggle.isOn)
        {
            ToolFunc.ShowSmartTip("请先勾选同意用户服务协议");
            return;
        }

        // With isTest set, the configured phoneNum and Passward are posted directly; otherwise the
        // start view is replaced by the login view.
        if (NetRoot.instance.isTest)
        {
            SendTestLoginMessage();
        }
        else
        {
            UIAssets.Hdm_StartView.Item1.DestroyUI();
            UIAssets.Hdm_LoginView.Item1.ShowUI();
        }
    }

    private void IAgreeToggleEvent(bool flag)
    {
        // Stores the choice as 1 or 0 under the key that OnDisplay reads.
        PlayerPrefs.SetInt("IAgree", flag == true ? 1 : 0);
    }

    private void SendTestLoginMessage()
    {
        MessageProtocol.Send.UserLogin sendData = new MessageProtocol.Send.UserLogin();
        sendData.userTel = NetRoot.instance.phoneNum;
        sendData.passWord = NetRoot.instance.Passward;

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
        // Follows the same chain as the login view: store the login data and token, fetch the user
        // info, connect, then replace this view with the main view. No real-name check follows
        // here.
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
                    DrateNia.NetWork.Get.CreatConnect(true, () =>
                    {
                        UIAssets.Hdm_StartView.Item1.DestroyUI();
                        UIAssets.Hdm_MainView.Item1.ShowUI();

                        AudioManager.Instance.ChangeCurBgm("PaiQianBgm");
                    });
                }
                else
                {
                    ToolFunc.PopUpTip(info.msg);
                }
            }
        );
    }
}
