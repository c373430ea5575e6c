/*
 * Runs a second personal profile screen that mixes an HTTP user fetch with MessageSend requests.
 * OnDisplay wires the buttons and then starts three requests: the user record, the backpack and
 * the tax data. The last two replies come back through OnMessage, which writes the silver and gold
 * counts and stores taxesData before filling the prosperity, medal and identity labels. The taxes
 * button and the medal exchange read that stored taxesData. Tapping the avatar runs a gallery
 * pick, a PNG size and header check, a multipart upload and a ChangeUserInfo request, and the
 * sprite changes only when both calls return code 200.
 */
using BestHTTP;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using GetBackPackData = MessageProtocol.Receive.GetBackPackData;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PersonalInfoViewScript : IUIDisplayLife
{
    AutoPersonalInfoView view;
    /// <summary>
    /// Set only by a GetTaxesData reply with code 200; the taxes view, the tax labels and the medal
    /// exchange all read it.
    /// </summary>
    GetTaxesData taxesData;
    NativeGallery.MediaPickCallback MediaPickCallback;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_PersonalInfoView.Item2;

        // Destroys the view at once, with no close animation.
        view.valvivo_BackButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_PersonalInfoView.Item1.DestroyUI(); });               //返回按钮
        view.valvivo_ChangeNameButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_ChangeNamePopUp.Item1.ShowUI(); });  //修改名字
        view.valvivo_HeadImage_Button.onClick.AddListener(delegate { HeadImageButtonEvent(); });          //切换头像
        view.valvivo_ShengWangDescButton_Button.onClick.AddListener(ShengWangDescButtonEvent);
        view.valvivo_DescBgImageButton_Button.onClick.AddListener(ShengWangDescButtonEvent);
        view.valvivo_UserIdText_Button.onClick.AddListener(() => { ToolFunc.CopyStr(UserData.userData.userId.ToString()); });

        view.valvivo_SettingButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_SettingView.Item1.ShowUI(); }); //设置
        view.valvivo_RealNameButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_RealNameAuthentication.Item1.ShowUI(); });       //实名认证

        view.valvivo_HelpButton_Button.onClick.AddListener(delegate { });             //帮助
        view.valvivo_SSZLButton_Button.onClick.AddListener(delegate
        {
            ToolFunc.ShowSmartTip("暂未开放");
            // Passes the current taxesData, which is still unset if no tax reply has arrived yet.
            UIAssets.Hdm_TaxesView.Item1.ShowUI(taxesData);
        });        //税收
        view.valvivo_GoldBg_Button.onClick.AddListener(delegate { UIAssets.Hdm_MyGoldNumView.Item1.ShowUI();});
        // The amount is worked out from taxesData.userProsperity in ExchangeMedal.
        view.valvivo_DuiHuanButton_Button.onClick.AddListener(delegate { ExchangeMedal(); });
        view.valvivo_ChangeImageButton1_Button.onClick.AddListener(delegate { ChangeImageButtonEvent(1); });

        // These three requests run independently, so their replies can arrive in any order; each
        // one fills its own widgets.
        RefUserDataInfo();
        // The backpack reply comes back through OnMessage as GetBackPackData.
        MessageSend.SendBackPackData(-1);
        GetTaxesData();
    }

    /// <summary>
    /// Each reply is matched by uiMessageID against three separate checks, and only the branch with
    /// a matching ID runs.
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData backpackData = message.ReadToJson<GetBackPackData>();
            // Type 0 entries set the silver count and type 1 the gold count; other types are
            // skipped, and when an array holds several entries of one type the last one wins.
            for (int i = 0; i < backpackData.data.Length; i++)
            {
                if (backpackData.data[i].type == 0)
                {
                    view.valvivo_SilverNum_Text.text = ToolFunc.NumberFormatter(backpackData.data[i].popularity);
                }
                else if (backpackData.data[i].type == 1)
                {
                    view.valvivo_GoldNum_Text.text = ToolFunc.NumberFormatter(backpackData.data[i].popularity);
                }
            }
        }
        if (message.uiMessageID == MsgEnum.GetTaxesData)
        {
            CommonMsg<GetTaxesData> serverResult = message.ReadToJson<CommonMsg<GetTaxesData>>();
            // A reply with a code other than 200 leaves taxesData and the tax labels as they were.
            if (serverResult.code == 200)
            {
                taxesData = serverResult.data;
                InitUIAfterWebSocket();
            }
        }
        if (message.uiMessageID == MsgEnum.ExchangeMedal)
        {
            GeneralMsg serverResult = message.ReadToJson<GeneralMsg>();
            // Shows the server's message for the exchange whatever its code.
            ToolFunc.ShowSmartTip(serverResult.msg);
        }
    }
    /// <summary>
    /// 从服务器刷新玩家信息
    /// </summary>
    void RefUserDataInfo()
    {
        // Posts an empty payload; any code other than 200 leaves UserData and the labels
        // untouched.
        HttpInformationManager.OnPostRequest<GetUserInfo>(MessageProtocol.MsgEnum.GetUserInfo, new NullData(), (result) =>
        {
            GetUserInfo serverResult = (GetUserInfo)result;
            if (serverResult.code != 200)
            {
                return;
            }
            // Replaces the shared record, which other screens also read.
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
        // Name, ID and avatar come from the HTTP record, while prosperity, medals and identity
        // wait for the tax reply; the avatar loads in a coroutine on this component.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.valvivo_HeadImage_Image, UserData.userData.headImg));
    }
    void InitUIAfterWebSocket()
    {
        // A value of 0 or less shows "0"; otherwise "#.#####" keeps up to five decimals and drops
        // trailing zeros, e.g. 12.50 gives "12.5" and 0.25 gives ".25" because '#' omits the
        // leading zero.
        view.valvivo_FangRongDuText_Text.text = taxesData.userProsperity <= 0 ? "繁荣度：0" : "繁荣度：" + taxesData.userProsperity.ToString("#.#####");
        view.valvivo_ShuiShouNum_Text.text = string.Format("数量：{0}", taxesData.userMedalMessage.destroyedNot);
        // The identity label is built from maxUnlockLevel in the tax data, not from the user
        // record.
        view.valvivo_ShengWangText_Text.text = "身份：" + ToolFunc.GetShengWangStr(taxesData.maxUnlockLevel);
    }
    /// <summary>
    /// 信誉度说明按钮
    /// </summary>
    void ShengWangDescButtonEvent()
    {
        // Toggles the description panel; its background button calls this too, so tapping the
        // panel hides it.
        view.valvivo_DescBgImageButton_RectTransform.gameObject.SetActive(!view.valvivo_DescBgImageButton_RectTransform.gameObject.activeSelf);
    }
    //切换头像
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
        // Loads at full size (maxSize -1) and readable, which EncodeToPNG needs.
        Texture2D tex = NativeGallery.LoadImageAtPath(path, -1, false, true, false);
        // The limit applies to the re-encoded PNG: 1024 * 1024 * 10 = 10,485,760 bytes; anything
        // larger shows a popup and stops before upload.
        if (tex.EncodeToPNG().Length > 1024 * 1024 * 10)
        {
            ToolFunc.PopUpTip("图片尺寸过大，请重新选择", null, null);
            return;
        }
        Sprite sprite = Sprite.Create(tex, new Rect(0f, 0f, (float)tex.width, (float)tex.height), new Vector2(0.5f, 0.5f));

        string[] sArray = path.Split('.');
        // The key joins the first two PNG bytes in decimal, e.g. 137 and 80 give "13780".
        if (CheckImgType(tex.EncodeToPNG()[0].ToString() + tex.EncodeToPNG()[1].ToString()) == true)
        {
            // Uploads through this class's multipart OnPostRequest; the reply's msg is used as the
            // image reference.
            OnPostRequest<GeneralMsg>(MsgEnum.FileUpload, tex.EncodeToPNG(), (result) =>
                {
                    GeneralMsg tmpData = (GeneralMsg)result;
                    if (tmpData.code == 200)
                    {
                        // Runs only after an upload with code 200, and sends the reference as the
                        // new headImg.
                        HttpInformationManager.OnPostRequest<GeneralMsg>(MsgEnum.ChangeUserInfo, new MessageProtocol.Send.UserData() { headImg = tmpData.msg }, (d) =>
                        {
                            GeneralMsg changeResult = (GeneralMsg)d;
                            ToolFunc.ShowSmartTip(changeResult.msg);
                            if (changeResult.code == 200)
                            {
                                // The profile avatar, the main-view avatar, the user record and
                                // the login record are updated together.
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
    public void OnPostRequest<T>(string messageID, object messageDate, System.Action<object> result) where T : new()
    {
        OnPostRequest(messageID, messageDate, typeof(T), result);
    }
    /// <summary>
    /// Posts messageDate, which must be a byte array, as the multipart "file" field and parses the
    /// reply with JsonUtility into type before calling result.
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
        Debug.Log(code);
        // Only these three exact keys pass; anything else makes the caller show a format tip.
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
    /// 切换头像按钮
    /// </summary>
    /// <param name="v"></param>
    void ChangeImageButtonEvent(int v) //1为默认头像 2为微信头像 3为FB头像
    {
        switch (v)
        {
            case 1:
                break;
            case 2:
                break;
            case 3:
                break;
        }
    }

    /// <summary>
    /// 消息发送
    /// </summary>
    void GetTaxesData()
    {
        // Sends no payload; the reply is handled in OnMessage under MsgEnum.GetTaxesData.
        MessageSend.SendMessagePack(MsgEnum.GetTaxesData, null);
    }

    void ExchangeMedal()
    {
        // Requests one medal per full 999 prosperity, rounded down, e.g. 2500 gives floor(2500 /
        // 999) = 2 and anything under 999 gives 0; it reads the stored taxesData, so it relies on
        // a tax reply having arrived.
        MessageSend.SendMessagePack(MsgEnum.ExchangeMedal, new ExchangeMedal() { count = Mathf.FloorToInt((float)taxesData.userProsperity / 999) });
    }
}
