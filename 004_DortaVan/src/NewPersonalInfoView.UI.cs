/*
 * Runs a personal profile screen. OnDisplay wires the buttons to popups or handlers, adjusts which
 * entries are visible from GameGeneralData.IosIsFix, then fetches the user record over HTTP. The
 * record replaces the shared UserData.userData and fills the name, ID, reputation text and avatar.
 * Tapping the avatar opens the device gallery, and the picked image is re-encoded to PNG and
 * checked for size and header. It is then uploaded as multipart form data, and the returned
 * reference is sent in a ChangeUserInfo request. The new sprite and the cached headImg fields
 * change only when both calls return code 200.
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

public class NewPersonalInfoViewScript : IUIDisplayLife
{
    AutoNewPersonalInfoView view;

    /// <summary>
    /// Set to PhotoAlbum on each avatar tap and handed to NativeGallery as the pick callback.
    /// </summary>
    NativeGallery.MediaPickCallback MediaPickCallback;
    /// <summary>
    /// Starts the popup clip, then runs action after 0.25 s, so the caller's closing step (here
    /// destroying the view) waits for the animation.
    /// </summary>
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
        // Item2 of the asset tuple holds the widgets; Item1 is the handle whose ShowUI, CloseAE
        // and DestroyUI open and close screens.
        view = UIAssets.Hdm_NewPersonalInfoView.Item2;

        view.valvivo_BackButton_Button.onClick.AddListener(BackButtonEvent);               //返回按钮
        view.valvivo_ChangeNameButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_ChangeNamePopUp.Item1.ShowUI(); });  //修改名字
        view.valvivo_HeadImage_Button.onClick.AddListener(HeadImageButtonEvent);
        view.valvivo_ShengWangDescButton_Button.onClick.AddListener(ShengWangDescButtonEvent);
        view.valvivo_DescBgImageButton_Button.onClick.AddListener(ShengWangDescButtonEvent);
        // Copies the numeric userId itself, not the label text that carries the "ID：" prefix.
        view.valvivo_UserIdText_Button.onClick.AddListener(() => { ToolFunc.CopyStr(UserData.userData.userId.ToString()); });

        view.valvivo_SettingButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_SettingView.Item1.ShowUI(); }); //设置
        view.valvivo_RealNameButton_Button.onClick.AddListener(delegate
        {
            // An isSign above 0 opens the stored real-name info; 0 or any negative value opens the
            // authentication form instead.
            if (UserData.userData.isSign > 0)
            {
                UIAssets.Hdm_RealNameInfoView.Item1.ShowUI();
            }
            else
            {
                UIAssets.Hdm_RealNameAuthentication.Item1.ShowUI();
            }
        });       //实名认证

        view.valvivo_GFWZButton_Button.onClick.AddListener(delegate
        {
        });  //官方网站
        view.valvivo_GZPTButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_GongZhongHaoView.Item1.ShowUI(); });       //公众平台

        view.valvivo_AboutButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_AboutUsView.Item1.ShowUI(); });         //关于我们
        view.valvivo_HelpButton_Button.onClick.AddListener(delegate
        {
        });             //帮助
        view.valvivo_ZXZHButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_LoginOutView.Item1.ShowUI(); });          //登出账号
        view.valvivo_PTGGButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_MailView.Item1.ShowUI(); });             //平台公告
        view.valvivo_YQHYButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_ShareView.Item1.ShowUI(); });             //邀请好友
        view.valvivo_YHXYButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_UserAgreementPopUp.Item1.ShowUI(); });    //用户协议
        view.valvivo_YSZCButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_PrivacyAgreementPopUp.Item1.ShowUI(); }); //隐私协议
        // When IosIsFix is 0, the public-platform and invite entries are hidden and the log-out
        // entry is forced on; any other value leaves all three as the prefab set them.
        if (GameGeneralData.IosIsFix == 0)
        {
            view.valvivo_GZPTButton_Button.gameObject.SetActive(false);
            view.valvivo_YQHYButton_Button.gameObject.SetActive(false);
            view.valvivo_ZXZHButton_Button.gameObject.SetActive(true);
        }
        // The labels are filled only after the server answers, so until then they keep the
        // prefab's text.
        RefUserDataInfo();
    }
    /// <summary>
    /// 从服务器刷新玩家信息
    /// </summary>
    void RefUserDataInfo()
    {
        // Posts an empty payload; any code other than 200 returns without touching UserData or the
        // labels, so older values stay on screen.
        HttpInformationManager.OnPostRequest<GetUserInfo>(MessageProtocol.MsgEnum.GetUserInfo, new NullData(), (result) =>
        {
            GetUserInfo serverResult = (GetUserInfo)result;
            if (serverResult.code != 200)
            {
                return;
            }
            // Replaces the shared record as a whole, so other screens reading UserData.userData
            // see the refreshed values too.
            UserData.userData = serverResult.data;
            InitUI();
        });


    }
    /// <summary>
    /// 初始化个人信息界面
    /// </summary>
    void InitUI()
    {
        view.valvivo_UserNameText_Text.text = UserData.userData.name;
        view.valvivo_UserIdText_Text.text = string.Format("ID：{0}", UserData.userData.userId);
        view.valvivo_ShengWangText_Text.text = "声望：" + ToolFunc.GetShengWangStr(UserData.userData.identity);
        // The avatar is downloaded from the headImg URL in a coroutine on this component, so it
        // appears after the text labels.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.valvivo_HeadImage_Image, UserData.userData.headImg));
    }


    //返回键按钮
    void BackButtonEvent()
    {
        // Closes through CloseAE so the fade plays first, and destroys the view only in the
        // delayed callback.
        UIAssets.Hdm_NewPersonalInfoView.Item1.CloseAE(() => { UIAssets.Hdm_NewPersonalInfoView.Item1.DestroyUI(); });
    }
    void HeadImageButtonEvent()
    {
        MediaPickCallback = PhotoAlbum;
        // The picked path arrives in PhotoAlbum through the stored callback.
        NativeGallery.GetImageFromGallery(MediaPickCallback, "选择一张图片", "image/png");
    }
    /// <summary>
    /// 打开相册
    /// </summary>
    private void PhotoAlbum(string path)
    {
      
        // A null or empty path ends the handler with no message and no request.
        if (path == null || path.Length <= 0)
            return;
        // Loads at full size (maxSize -1) and readable (the false argument), which EncodeToPNG
        // below needs.
        Texture2D tex = NativeGallery.LoadImageAtPath(path, -1, false, true, false);
        // The limit applies to the re-encoded PNG, not the source file: 1024 * 1024 * 10 =
        // 10,485,760 bytes; anything larger shows a popup and stops before any upload.
        if (tex.EncodeToPNG().Length > 1024 * 1024 * 10)
        {
            ToolFunc.PopUpTip("图片尺寸过大，请重新选择", null, null);
            return;
        }
        // Built now but assigned only after both server calls succeed; the 0.5, 0.5 pivot centres
        // it.
        Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, (float)tex.width, (float)tex.height), new Vector2(0.5f, 0.5f));

        string[] sArray = path.Split('.');
        // The key is the first two PNG bytes written in decimal and joined, e.g. bytes 137 and 80
        // give "13780", which CheckImgType then matches.
        if (CheckImgType(tex.EncodeToPNG()[0].ToString() + tex.EncodeToPNG()[1].ToString()) == true)
        {
            // Uses this class's multipart OnPostRequest; the reply's msg field is then treated as
            // the stored image reference.
            OnPostRequest<GeneralMsg>(MsgEnum.FileUpload, tex.EncodeToPNG(), (result) =>
       {
           GeneralMsg tmpData = (GeneralMsg)result;
           if (tmpData.code == 200)
           {
               // Runs only after an upload with code 200; an upload that returns another code
               // gives the player no tip.
               HttpInformationManager.OnPostRequest<GeneralMsg>(MsgEnum.ChangeUserInfo, new MessageProtocol.Send.UserData() { headImg = tmpData.msg }, (d) =>
               {
                   GeneralMsg changeResult = (GeneralMsg)d;
                   // The server's message is shown whether or not the change succeeded.
                   ToolFunc.ShowSmartTip(changeResult.msg);
                   if (changeResult.code == 200)
                   {
                       // Both avatars, the user record and the login record are updated together
                       // so all four hold the same image.
                       view.valvivo_HeadImage_Image.sprite = sprite;
                       UIAssets.Hdm_MainView.Item2.hdm_Icon_Image.sprite = sprite;
                       UserData.userData.headImg = tmpData.msg;
                       UserData.userLoginData.heardImg = tmpData.msg;
                   }
               });
           }
       });
        }
        else
        {
            ToolFunc.ShowSmartTip("图片格式不正确，请重新选择");
        }
    }
    /// <summary>
    /// Passes typeof(T) so the reply can be parsed into that type.
    /// </summary>
    public void OnPostRequest<T>(string messageID, object messageDate, System.Action<object> result) where T : new()
    {
        OnPostRequest(messageID, messageDate, typeof(T), result);
    }
    /// <summary>
    /// Posts messageDate, which must be a byte array, as the multipart "file" field to
    /// HttpInformationManager.address plus messageID, and parses the reply with JsonUtility into
    /// type before calling result.
    /// </summary>
    public void OnPostRequest(string messageID, object messageDate, System.Type type, System.Action<object> result)
    {
        HTTPRequest request = new HTTPRequest(new System.Uri(HttpInformationManager.address + messageID), HTTPMethods.Post,
            (originalRequest, response) =>
            {
                // A failed upload has no response; the player is told why instead.
                if (response == null)
                {
                    ToolFunc.ShowSmartTip("网络请求失败: " + originalRequest.Exception?.Message);
                    return;
                }
                // JsonUtility fills only the fields Unity can serialize; result gets the value as
                // object, and callers cast it back.
                object serverResult = JsonUtility.FromJson(response.DataAsText, type);
                if (result != null)
                    result(serverResult);
            });

        request.AddBinaryData("file", (byte[])messageDate, "fileName.png", "image/png");

        //添加Header
        string token = "-1";

        // With no login record the header sends "-1"; with one, its token replaces that default.
        if (UserData.userLoginData != null)
        {
            token = UserData.userLoginData.token;
        }
        request.AddHeader("token", token);
        request.AddHeader("Content-Type", "multipart/form-data");

        request.Send();
    }
    /// <summary>
    /// 检查Texture文件类型
    /// </summary>
    /// <returns><c>true</c>, if img type was checked, <c>false</c> otherwise.</returns>
    /// <param name="code">Code.</param>
    bool CheckImgType(string code)
    {
        // Logs the key so a header that fails the check can be seen in the console.
        Debug.Log(code);
        // Only these three exact keys pass; anything else, including an empty string, makes the
        // caller show a format tip.
        switch (code)
        {
            case "225216":
                return true;  //JPEG (jpg)
            case "6677":
                return true;  //BMP，(bmp)  文件头：424D
            case "13780":
                return true;  //PNG，(png)  文件头：89504E47~~
            default:
                return false;
        }
    }
    /// <summary>
    /// 信誉度说明按钮
    /// </summary>
    void ShengWangDescButtonEvent()
    {
        // Toggles the reputation description panel; the panel's own background button also calls
        // this, so tapping the panel hides it again.
        view.valvivo_DescBgImageButton_RectTransform.gameObject.SetActive(!view.valvivo_DescBgImageButton_RectTransform.gameObject.activeSelf);
    }

}
