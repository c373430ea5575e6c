/*
 * Runs a panel that shows the user's parent account, two currency balances and figures from the
 * "/invite/disciple" reply, and opens related panels from its buttons. OnDisplay wires the
 * buttons, fills the parent info, asks for backpack data and requests the friend data. The
 * backpack reply arrives through OnMessage. The friend data reply goes to InitUIAfterMsg, which
 * fills the counters and rebinds the buttons whose action depends on the reply. Successful claims
 * and openings request the data again, so the panel keeps showing the latest server values.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using System;

public class FriendViewScript : IUIDisplayLife
{
    /// <summary>
    /// Set in OnDisplay and read by every handler and reply callback, so OnDisplay must run before
    /// any of them.
    /// </summary>
    private AutoFriendView view;
    /// <summary>
    /// Runs the callback at once with no animation. The other panels in this document play
    /// "PopupFadeIn" and wait 0.25 s before calling theirs.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        action();
    }

    public override void OnDisplay()
    {
        // The widget references are taken from Item2, while Item1 is the object used to show,
        // close and destroy panels.
        view = UIAssets.Hdm_FriendView.Item2;
        // AddListener appends, so each OnDisplay call adds one more handler to each of these
        // buttons.
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_DescButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_DiZiRulesView.Item1.ShowUI();
        });
        view.hdm_TiXianButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_WithdrawView.Item1.ShowUI();
        });
        view.hdm_CallParentButton_Button.onClick.AddListener(() => {
            // Passes the parent's id so the opened panel knows which account to show.
            UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(UserData.userData.parentId);
        });
        view.hdm_XiaJiLiuYan_Button.onClick.AddListener(() => {
            UIAssets.Hdm_XiaJiLiuYanView.Item1.ShowUI();
        });
        // The number passed here becomes the type query parameter of "/invite/bubbleReceive":
        // button 1 sends 1, button 2 sends 2 and button 3 sends 0.
        view.hdm_GetEarningButton1_Button.onClick.AddListener(() =>
        {
            GetEarningButtonEvent(1);
        });
        view.hdm_GetEarningButton2_Button.onClick.AddListener(() =>
        {
            GetEarningButtonEvent(2);
        });
        view.hdm_GetEarningButton3_Button.onClick.AddListener(() =>
        {
            GetEarningButtonEvent(0);
        });
        view.hdm_MyRevenueButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_MyRevenueView.Item1.ShowUI();
        });
        view.hdm_RankButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_RankView.Item1.ShowUI();
        });
        // InitUI fills the parent info asynchronously. SendBackPackData(-1) gets its answer later
        // as a GetBackPackData message in OnMessage. The friend data request then fills the rest
        // of the panel.
        InitUI();
        MessageSend.SendBackPackData(-1);

        GetMsgGetFriendData();
    }

    /// <summary>
    /// updateData is ignored; an update only requests the friend data again.
    /// </summary>
    public override void OnUpdate(params object[] updateData)
    {
        GetMsgGetFriendData();
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        // Only GetBackPackData messages are handled; every other message id is ignored.
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            MessageProtocol.Receive.GetBackPackData data = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
            // An entry of type 0 sets the silver text and type 1 sets the gold text; other types
            // are skipped. If two entries share a type, the later one wins.
            for (int i = 0; i < data.data.Length; i++)
            {
                if (data.data[i].type == 0)
                {
                    view.hdm_SilverNum_Text.text = ToolFunc.NumberFormatter(data.data[i].popularity);
                }
                else if (data.data[i].type == 1)
                {
                    view.hdm_GoldNum_Text.text = ToolFunc.NumberFormatter(data.data[i].popularity);
                }
            }
        }
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_FriendView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_FriendView.Item1.DestroyUI();
        });
    }

    private void InitUI()
    {
        // The callback reads GameGeneralData.OtherUserInfo[parentId], so that entry must exist
        // when the callback runs.
        ToolFunc.GetOtherUserInfoById(UserData.userData.parentId, () => {
            
            StartCoroutine(ToolFunc.GetTexFromUnityWebRequestHaveCache(UserData.userData.parentId, view.hdm_ParentHeadImage_Image, GameGeneralData.OtherUserInfo[UserData.userData.parentId].heardImg));
            view.hdm_ParentNameText_Text.text = GameGeneralData.OtherUserInfo[UserData.userData.parentId].name;
            // An empty personal message is replaced by a fixed placeholder text.
            view.hdm_OverviewText_Text.text = GameGeneralData.OtherUserInfo[UserData.userData.parentId].personalMessage.Length > 0 ? GameGeneralData.OtherUserInfo[UserData.userData.parentId].personalMessage : "无留言";
        });
    }

    private void InitUIAfterMsg(MessageProtocol.Receive.MyFriendData data)
    {
        // This method runs on every friend data reply, so the old listener is removed first.
        // Without that, listeners would pile up and one click would send several
        // "/invite/openChannel" requests.
        view.hdm_OpenQuDaoButton_Button.onClick.RemoveAllListeners();
        // For isChannel 0 and 1 the button gets the open handler, with a different label for each.
        // For 2 it gets no handler and only the revenue button is bound. For any other value the
        // label stays as it was and the button has no listener.
        if (data.isChannel == 0)
        {
            view.hdm_OpenQuDaoButton_Text.text = "点击开通→";
            view.hdm_OpenQuDaoButton_Button.onClick.AddListener(OpenQuDaoButtonEvent);
        }
        else if (data.isChannel == 1)
        {
            view.hdm_OpenQuDaoButton_Text.text = "Lv.1,升级→";
            view.hdm_OpenQuDaoButton_Button.onClick.AddListener(OpenQuDaoButtonEvent);
        }
        else if (data.isChannel == 2)
        {
            view.hdm_OpenQuDaoButton_Text.text = "Lv.2";
            view.hdm_QuDaoRevenueButton_Button.onClick.RemoveAllListeners();
            view.hdm_QuDaoRevenueButton_Button.onClick.AddListener(() => {
                // The lambda captures this reply's data, so MyQuDaoViewScript shows the figures
                // from the latest reply.
                UIAssets.Hdm_MyQuDaoView.Item1.ShowUI(data);
            });
        }
        // Rebound on each reply so the opened panel gets the newest data rather than the first
        // reply's.
        view.hdm_MyDiZiButton_Button.onClick.RemoveAllListeners();
        view.hdm_MyDiZiButton_Button.onClick.AddListener(() => {
            UIAssets.Hdm_MyDiZiView.Item1.ShowUI(data);
        });

        view.hdm_TodayNewAddText_Text.text = $"{data.todayNewAdd}";   //今日新增
        view.hdm_MyDiZiNumText_Text.text = $"{data.totalCount}";      //我的徒弟人数

        // Only the RMB amounts get the ￥ prefix; the ingot counts are shown as bare numbers.
        view.hdm_DiZiShouYiText1_Text.text = $"￥{data.todayRmb}";
        view.hdm_DiZiShouYiText2_Text.text = $"￥{data.accumulateDiscipleRmb}";
        view.hdm_DiZiShouYiText3_Text.text = $"{data.todayDiscipleIngot}";
        view.hdm_DiZiShouYiText4_Text.text = $"{data.accumulateDiscipleIngot}";

        view.hdm_QuDaoShouYiText1_Text.text = $"￥{data.todayChannelRmb}";
        view.hdm_QuDaoShouYiText2_Text.text = $"￥{data.accumulateChannelRmb}";

        view.hdm_CanTiXianText_Text.text = $"{data.myBalance}";

        // Each earning button shows its amount in the child at "ImageBg/Text2". Button 3 shows
        // channelReward, which matches the type 0 it sends.
        view.hdm_GetEarningButton1_RectTransform.Find("ImageBg/Text2").GetComponent<Text>().text = $"{data.trialProfit}";
        view.hdm_GetEarningButton2_RectTransform.Find("ImageBg/Text2").GetComponent<Text>().text = $"{data.advertisingReward}";
        view.hdm_GetEarningButton3_RectTransform.Find("ImageBg/Text2").GetComponent<Text>().text = $"{data.channelReward}";
    }

    private void GetEarningButtonEvent(int v)
    {
        // The server message is shown whether or not the call succeeded. On code 200 both the
        // balances and the friend data are requested again, so the claimed amount disappears from
        // the button.
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.GeneralMsg>($"/invite/bubbleReceive?type={v}", (result) =>
        {
            var msg = (MessageProtocol.Receive.GeneralMsg)result;
            ToolFunc.ShowSmartTip(msg.msg);
            if (msg.code == 200)
            {
                MessageSend.SendBackPackData(-1);
                GetMsgGetFriendData();
            }
        });
    }

    private void OpenQuDaoButtonEvent()
    {
        // On success the friend data is fetched again. InitUIAfterMsg then relabels and rebinds
        // the button to match the new isChannel value.
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.GeneralDataMsg>("/invite/openChannel", (result) =>
        {
            var msg = (MessageProtocol.Receive.GeneralDataMsg)result;
            ToolFunc.ShowSmartTip(msg.msg);
            if(msg.code == 200)
            {
                GetMsgGetFriendData();
            }
        });
    }

    private void GetMsgGetFriendData()
    {
        // Replies without code 200 are dropped and the panel keeps its previous values.
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyFriendData>>("/invite/disciple", (result) =>
        {
            var msg = (MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyFriendData>)result;
            if(msg.code == 200)
            {
                InitUIAfterMsg(msg.data);
            }
        });
    }
}
