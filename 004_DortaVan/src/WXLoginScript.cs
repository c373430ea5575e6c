/*
 * Runs the WeChat sign-in. LoginEvent asks the Android-side object to log in, and the result
 * string arrives in WXLoginCallBack. An authorization code is posted to the game server. On
 * success the login data and token are stored, the user record is fetched and a connection is
 * opened, and only then does the start view give way to the main view. Server and login failures
 * show a tip and re-enable the login button. GetWXData and GetWXUserInfo form a separate chain
 * against WeChat's own endpoints.
 */
using UnityEngine;
using DortaVan.UIFrame;
using System;
using System.Collections;
using Newtonsoft.Json;
using System.Security.Cryptography;
using UnityEngine.Networking;
using MessageProtocol.Send;
using MessageProtocol.Receive;
using UserLogin = MessageProtocol.Receive.UserLogin;

public class WXLoginScript : MonoBehaviour
{
    private string APPID = "";
    //应用设置->应用基本信息->App Secret是应用密钥
    private string SECRET = "";
    private bool willSendFirstWebSocket1;
    private bool willSendFirstWebSocket2;
    private AndroidJavaClass jc;
    private AndroidJavaObject jo;

    public void LoginEvent()
    {
        jo.Call("Login");
    }

    public void WXLoginCallBack(string str)
    {
        if (str == "1111111111111")
        {
            return;
        }

        // Any string other than these three failure texts is taken as the authorization code; a
        // failure text is shown in the tip as it is.
        if (str != "用户取消"
            && str != "用户拒绝"
            && str != "其他错误")
        {
            Debug.Log("微信登录成功，code是" + str);
            UserData.wxCode = str;

            string url = "/user/registerOrLoginByWx";
            WXLoginSendData data = new WXLoginSendData();
            data.code = UserData.wxCode;

            HttpInformationManager.OnPostRequest<UserLogin>(url, data,
            (result) =>
            {
                UserLogin loginData = (UserLogin)result;
                // Only code 200 counts as success; anything else shows the server's msg and lets
                // the user press login again.
                if (loginData.code == 200)
                {
                    WXLoginSuccess(loginData);
                }
                else
                {
                    ToolFunc.PopUpTip(loginData.msg);
                    UIAssets.Hdm_StartView.Item2.hdm_WXLoginButton_Button.enabled = true;
                }
            });
        }
        else
        {
            ToolFunc.PopUpTip("微信登录失败，" + str);
            UIAssets.Hdm_StartView.Item2.hdm_WXLoginButton_Button.enabled = true;
        }
    }
    private void WXLoginSuccess(UserLogin data)
    {
        UserData.userLoginData = data.data;
        // The user id and token are stored on the network object before the user-info request and
        // the connection that follow.
        DrateNia.NetWork.userId = UserData.userLoginData.userId;
        DrateNia.NetWork.Get.UserToken = UserData.userLoginData.token;
        //获取个人信息
        HttpInformationManager.OnPostRequest<GetUserInfo>(MsgEnum.GetUserInfo, new NullData(),
        (result) =>
        {
            GetUserInfo userInfo = (GetUserInfo)result;
            if (userInfo.code == 200)
            {
                UserData.userData = userInfo.data;
                // userData is set before this point because both checks read it. The start view is
                // destroyed only once the connection callback fires.
                DrateNia.NetWork.Get.CreatConnect(true, () =>
                {
                    UIAssets.Hdm_StartView.Item1.DestroyUI();
                    UIAssets.Hdm_MainView.Item1.ShowUI();
                    AudioManager.Instance.ChangeCurBgm("PaiQianBgm");
                    CheckRealNameInfo();
                    CheckBindPhoneNum();
                });
            }
            else
            {
                ToolFunc.PopUpTip(userInfo.msg);
                UIAssets.Hdm_StartView.Item2.hdm_WXLoginButton_Button.enabled = true;
            }
        });
    }

    //检查实名认证信息
    private void CheckRealNameInfo()
    {
        // Any isSign value other than 1 or 2 opens the real-name view.
        if (UserData.userData.isSign != 1
            && UserData.userData.isSign != 2)
        {
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowUI();
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowAE();
        }
    }

    //检查是否绑定手机号
    private void CheckBindPhoneNum()
    {
        // A number shorter than 10 characters, including an empty one, counts as unbound.
        if (UserData.userData.userTel.Length < 10)
        {
            UIAssets.Hdm_BindPhoneView.Item1.ShowUI();
            UIAssets.Hdm_BindPhoneView.Item1.ShowAE();
        }
    }
    


    /// <summary>
    /// Exchanges the code for an access token and openid. JsonUtility leaves errcode at 0 when the
    /// response lacks it, so only a nonzero errcode counts as an API error; such an error is both
    /// shown and passed to ToolFunc.CopyStr.
    /// </summary>
    public IEnumerator GetWXData(string code)
    {
        //code 是客户端微信授权返回的，android 可以使用 SDK 获取
        string wxInfoUrl = $"https://api.weixin.qq.com/sns/oauth2/access_token?appid={APPID}&secret={SECRET}&code={code}&grant_type=authorization_code";

        UnityWebRequest request = UnityWebRequest.Get(wxInfoUrl);
        yield return request.SendWebRequest();

        if (request.result != UnityWebRequest.Result.Success)
        {
            ToolFunc.PopUpTip("网络请求失败: " + request.error);
            yield break;
        }

        WXData wxdata = JsonUtility.FromJson<WXData>(request.downloadHandler.text);
        if (wxdata.errcode != 0)
        {
            string str = $"微信接口错误: {wxdata.errcode} - {wxdata.errmsg}";
            ToolFunc.PopUpTip(str);
            ToolFunc.CopyStr(str);
            yield break;
        }

        Debug.Log($"openid: {wxdata.openid}");
        // The user-info lookup runs as its own coroutine, so this one ends without waiting for it.
        StartCoroutine(GetWXUserInfo(wxdata));
    }
    public IEnumerator GetWXUserInfo(WXData wxdata)
    {
        // Uses the access_token and openid from GetWXData. The only output is a tip with the
        // nickname and avatar URL; errors go to the log.
        if (wxdata == null)
        {
            yield break;
        }

        string userInfoUrl = $"https://api.weixin.qq.com/sns/userinfo?access_token={wxdata.access_token}&openid={wxdata.openid}";
        UnityWebRequest request = UnityWebRequest.Get(userInfoUrl);
        yield return request.SendWebRequest();

        if (request.result != UnityWebRequest.Result.Success)
        {
            Debug.LogError("获取用户信息失败: " + request.error);
            yield break;
        }

        WXUserInfo userInfo = JsonUtility.FromJson<WXUserInfo>(request.downloadHandler.text);
        if (userInfo.errcode != 0)
        {
            Debug.LogError($"微信用户接口错误: {userInfo.errcode} - {userInfo.errmsg}");
            yield break;
        }

        ToolFunc.PopUpTip(userInfo.nickname + "  " + userInfo.headimgurl);
    }

}

//微信请求数据封装类
[Serializable]
public class WXData
{
    public string access_token;
    public int expires_in;
    public string refresh_token;
    public string openid;
    public string scope;

    /// <summary>
    /// Stays 0 when the response lacks the field, which is how GetWXData tells success from an API
    /// error.
    /// </summary>
    public int errcode;
    public string errmsg;

    //仅限于微信 api 接口错误码
}
//微信返回用户信息封装类
[Serializable]
public class WXUserInfo
{
    public string openid;
    public string nickname;
    public int sex;
    public string province;
    public string city;
    public string country;
    public string headimgurl;
    public string[] privilege;
    public string unionid;

    public int errcode;
    public string errmsg;
    //unionid 仅当该移动应用已获得微信开放平台账号下的任意应用授权时返回
}
