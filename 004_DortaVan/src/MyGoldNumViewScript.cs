/*
 * Shows the player's gold-ingot balance, today's income and outgo, and three paged record lists:
 * transfers in, transfers out and other details. OnDisplay wires the buttons, toggles and scroll
 * handlers, then requests the first page, the statistics and the backpack balance. The balance
 * arrives later through OnMessage. Each toggle picks a tab by setting CurSelIndex, resets paging
 * and reloads, and a scroll near the bottom asks for the next page. Each reply appends to the
 * tab's list and rebuilds its InfinityScrollList, whose item callback fills one cell by index.
 * curPageNum, IsSend and IsDataNull are shared by all three tabs.
 */
using DortaVan;
using DortaVan.UIFrame;
using DortaVan.Hotfix;
using MessageProtocol.Receive;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MyGoldNumViewScript : IUIDisplayLife
{
    AutoMyGoldNumView view;
    List<SendOutRecordInfo> listData = new List<SendOutRecordInfo>();
    List<CarterBeansIntegrationPageList> OtherlistData = new List<CarterBeansIntegrationPageList>();
    public GameObject ceil;
    private InfinityScrollList InfinityScrollList;//无限滚动
    private InfinityScrollList OtherInfinityScrollList;//无限滚动
    /// <summary>
    /// Tab index: 0 is transfers in, 1 is transfers out and 2 is other details. It starts at 1,
    /// which matches curPageType's default of 0, so the first load fetches the transfer-out list.
    /// </summary>
    private int CurSelIndex = 1;
    /// <summary>
    /// The next page to request. A successful reply advances it unless the server marks that page
    /// as the last one.
    /// </summary>
    private int curPageNum = 1;
    private int pageSize = 10;
    /// <summary>
    /// Sent as the type parameter of the transfer query: 1 on the transfer-in tab and 0 on the
    /// transfer-out tab.
    /// </summary>
    private int curPageType;

    public override void OnCloseAE(System.Action action = null)
    {
        // Plays the close animation, then runs the callback after a 0.25 s delay so the animation
        // can finish first.
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action(),0);
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MyGoldNumView.Item2;
        InfinityScrollList = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
        OtherInfinityScrollList = new InfinityScrollList(view.hdm_OtherScrollView_ScrollRect);
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_TransforButton_Button.onClick.AddListener(() => UIAssets.Hdm_TransferGiveAwayView.Item1.ShowUI());
        view.hdm_ScrollView_ScrollRect.onValueChanged.AddListener(ScorllValueChangedEvent);
        view.hdm_OtherScrollView_ScrollRect.onValueChanged.AddListener(OtherScorllValueChangedEvent);
        view.hdm_SerachButton_Button.onClick.AddListener(SerachButtonEvent);
        view.hdm_TransferInToggle_Toggle.onValueChanged.AddListener(TransferInToggleEvent);
        view.hdm_TransferOutToggle_Toggle.onValueChanged.AddListener(TransferOutToggleEvent);
        view.hdm_OtherDetailToggle_Toggle.onValueChanged.AddListener(OtherDetailToggleEvent);

        // The other-details list stays hidden until its toggle is turned on. Until then only the
        // transfer list shows.
        view.hdm_OtherScrollView_ScrollRect.gameObject.SetActive(false);

        PostMsgGetDetailData();
        PostGetStatistics();
        MessageSend.SendBackPackData(1);
    }


    public override void OnMessage(UIFrameMessageStruct message)
    {
        // The balance comes from the backpack entry whose type is 1. If several entries have type
        // 1, the last one's value stays on screen.
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData msg = message.ReadToJson<GetBackPackData>();
            for (int i = 0; i < msg.data.Length; i++)
            {
                if (msg.data[i].type == 1)
                {
                    view.hdm_MyGoldNum_Text.text = msg.data[i].popularity.ToString();
                }
            }
        }
    }


    public override void OnUpdate(params object[] updateData)
    {
        // Reloads the selected tab from page 1 and then refreshes the statistics and balance.
        // queryUserId is not cleared here, so a search filter survives the reload.
        IsDataNull = false;
        if (CurSelIndex == 0)
        {//转入明细
            curPageNum = 1;
            curPageType = 1;
            listData.Clear();
            PostMsgGetDetailData();
        }
        else if (CurSelIndex == 1)
        {//转出明细
            curPageNum = 1;
            curPageType = 0;
            listData.Clear();
            PostMsgGetDetailData();
        }
        else if (CurSelIndex == 2)
        {//其他明细
            curPageNum = 1;
            curPageType = 0;
            OtherlistData.Clear();
            OtherPostMsgGetDetailData();
        }
        PostGetStatistics();
        MessageSend.SendBackPackData(1);
    }

    /// <summary>
    /// 转入页面
    /// </summary>
    /// <param name="arg0"></param>
    private void TransferInToggleEvent(bool arg0)
    {
        // A toggle group also fires with false for the toggle being turned off. Only the call with
        // true switches the tab.
        if (arg0)
        {
            CurSelIndex = 0;
            view.hdm_SerachImage_RectTransform.gameObject.SetActive(true);
            view.hdm_ScrollView_ScrollRect.gameObject.SetActive(true);
            view.hdm_OtherScrollView_ScrollRect.gameObject.SetActive(false);
            view.hdm_SerachInputField_InputField.text = "";
            // Clearing the stored id drops the search filter, so the new tab starts unfiltered.
            queryUserId = "";
            curPageNum = 1;
            curPageType = 1;
            IsDataNull = false;
            listData.Clear();
            PostMsgGetDetailData();
        }
    }

    /// <summary>
    /// 转出页面
    /// </summary>
    /// <param name="arg0"></param>
    private void TransferOutToggleEvent(bool arg0)
    {
        if (arg0)
        {
            CurSelIndex = 1;
            view.hdm_SerachImage_RectTransform.gameObject.SetActive(true);
            view.hdm_ScrollView_ScrollRect.gameObject.SetActive(true);
            view.hdm_OtherScrollView_ScrollRect.gameObject.SetActive(false);
            view.hdm_SerachInputField_InputField.text = "";
            queryUserId = "";
            curPageNum = 1;
            curPageType = 0;
            IsDataNull = false;
            listData.Clear();
            PostMsgGetDetailData();
        }
    }

    /// <summary>
    /// 其他明细页面
    /// </summary>
    /// <param name="arg0"></param>
    private void OtherDetailToggleEvent(bool arg0)
    {
        if (arg0)
        {
            CurSelIndex = 2;
            // The search box is hidden on this tab because the other-details request takes no user
            // filter.
            view.hdm_SerachImage_RectTransform.gameObject.SetActive(false);
            view.hdm_ScrollView_ScrollRect.gameObject.SetActive(false);
            view.hdm_OtherScrollView_ScrollRect.gameObject.SetActive(true);
            curPageNum = 1;
            curPageType = 0;
            IsDataNull = false;
            OtherlistData.Clear();
            OtherPostMsgGetDetailData();
        }
    }

    /// <summary>
    /// 搜索
    /// </summary>
    private void SerachButtonEvent()
    {
        // A search keeps the current tab's curPageType and restarts paging at page 1 with the new
        // filter.
        listData.Clear();
        curPageNum = 1;
        IsDataNull = false;
        queryUserId = view.hdm_SerachInputField_InputField.text;
        PostMsgGetDetailData();
    }

    /// <summary>
    /// 返回按钮事件
    /// </summary>
    private void BackButtonEvent()
    {
        UIAssets.Hdm_MyGoldNumView.Item1.CloseAE(() => {
            UIAssets.Hdm_MyGoldNumView.Item1.DestroyUI();
        });
    }

    /// <summary>
    /// 滑动条
    /// </summary>
    /// <param name="v2"></param>
    private void ScorllValueChangedEvent(Vector2 v2)
    {
        // A value of 0.1 or less on the vertical axis means the list is scrolled near its bottom.
        // IsSend blocks a second request while one is in flight, and IsDataNull stops paging after
        // the last page.
        if (!IsDataNull && !IsSend && v2.y <= 0.1f)
        {
            PostMsgGetDetailData();
        }
    }

    /// <summary>
    /// Both flags are shared by the two lists; a tab switch, a search or a reload from page 1
    /// resets IsDataNull so the list can page again.
    /// </summary>
    bool IsSend = false;
    bool IsDataNull = false;
    /// <summary>
    /// The user id last searched on this tab; empty for no filter.
    /// </summary>
    string queryUserId = "";
    //转账明细
    private void PostMsgGetDetailData()
    {
        // Set before sending and cleared in the reply callback. This keeps scroll events from
        // firing duplicate page requests.
        IsSend = true;
        string url = string.Format("/mail/allMail?pageNum={0}&pageSize={1}&type={2}", curPageNum, pageSize, curPageType);
        // An empty search sends the plain page request; a searched id is sent as queryUserId to
        // filter by user, on every page until the tab changes.
        if(queryUserId.Length <= 0)
        {
            url = string.Format("/mail/allMail?pageNum={0}&pageSize={1}&type={2}", curPageNum, pageSize, curPageType);
        }
        else
        {
            //搜索
            url = string.Format("/mail/allMail?pageNum={0}&pageSize={1}&type={2}&queryUserId={3}", curPageNum, pageSize, curPageType, queryUserId);
        }
        // Captures the tab at send time so the callback can tell whether the user switched tabs
        // before the reply came.
        int reqSelIndex = CurSelIndex;
        HttpInformationManager.OnGetRequest<GetSendOutRecordData>(url, (result) =>
        {
            // A reply for a tab that is no longer selected is ignored.
            if (reqSelIndex != CurSelIndex) return;
            GetSendOutRecordData data = (GetSendOutRecordData)result;
            if (data.code == 200)
            {
                // Clears the list on a page-1 reply to drop rows left from before a reset.
                // Example: a page-1 reply that is not the last page moves curPageNum to 2, so the
                // next scroll requests page 2 and appends to the list.
                if (curPageNum == 1)
                {
                    listData.Clear();
                }
                if (data.data.isLastPage)
                {
                    IsDataNull = true;
                }
                else
                {
                    curPageNum++;
                }
                for (int i = 0; i < data.data.list.Length; i++)
                {
                    listData.Add(data.data.list[i]);
                }
                // The list is rebuilt with the full accumulated count after each page.
                InfinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
            }
            else
            {
                ToolFunc.ShowSmartTip(data.msg);
            }
            IsSend = false;
            // The search text is cleared after every reply; queryUserId keeps the filter for the
            // next page.
            view.hdm_SerachInputField_InputField.text = "";
        });
    }
    private void SetItemCallback(Transform child, int index)
    {//生成的子物体，以及他本身是属于第几个的下标
        Text TitleText = child.Find("TitleText").GetComponent<Text>();
        Text LiuYanText = child.Find("LiuYanText").GetComponent<Text>();
        Text TimeText = child.Find("TimeText").GetComponent<Text>();
        Text NumText = child.Find("NumText").GetComponent<Text>();
        Text StateText = child.Find("StateText").GetComponent<Text>();
        // Wording depends on the tab: tab 0 reads as received from the user, any other tab as sent
        // to the user. Likewise, a num of 50 shows "+50" on tab 0 and "-50" otherwise.
        TitleText.text = CurSelIndex == 0 ? string.Format("{0}发件", listData[index].userId) : string.Format("发件给{0}", listData[index].userId);
        LiuYanText.text = "留言:" + listData[index].message;
        TimeText.text = listData[index].createTime == null ? "" : listData[index].createTime;
        NumText.text = CurSelIndex == 0 ? string.Format("+{0}", listData[index].num) : string.Format("-{0}", listData[index].num);
        //待领取、已领取，已过期
        //0未领取 1已领取 2已过期
        StateText.text = (listData[index].isReceive == 0) ? "待领取" : (listData[index].isReceive == 1) ? "已领取" : "已过期";

        // The badge is hidden only when guildLevel is -1. Levels 0 and 1 get their own sprites,
        // and other levels keep whatever sprite the cell already has.
        child.Find("TitleText/tip").gameObject.SetActive(listData[index].guildLevel != -1);
        if (listData[index].guildLevel == 0)
        {
            child.Find("TitleText/tip").GetComponent<Image>().sprite = VALVIVOAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_001@3x.png");
        }
        else if (listData[index].guildLevel == 1)
        {
            child.Find("TitleText/tip").GetComponent<Image>().sprite = VALVIVOAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_002@3x.png");
        }
         child.Find("TitleText/tip/myLv").GetComponent<Text>().text = StoreName(listData[index].guildLevel);
    }


    /// <summary>
    /// 小二等级判断
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    private string StoreName(int level)
    {
        // Level 2 gives an empty label. Any level not listed, -1 included, gets the default title.
        switch (level)
        {
            case 0:
                return "大掌柜";
            case 1:
                return "小掌柜";
            case 2:
                return "";
            default:
                return "暂无称号";
        }
    }





    /// <summary>
    /// 其他滑动条
    /// </summary>
    /// <param name="v2"></param>
    private void OtherScorllValueChangedEvent(Vector2 v2)
    {
        if (!IsDataNull && !IsSend && v2.y <= 0.1f)
        {
            OtherPostMsgGetDetailData();
        }
    }

    //商店明细
    private void OtherPostMsgGetDetailData()
    {
        IsSend = true;
        // categoryId 1, source 0 and type 2 are fixed. Only the page number and page size vary,
        // using the same curPageNum as the transfer tabs.
        string url = string.Format("/wantBuyOrSellForMaterials/goldIngotDetails?categoryId={0}&pageNum={1}&pageSize={2}&source={3}&type={4}", 1, curPageNum, pageSize, 0, 2);
        HttpInformationManager.OnGetRequest<CarterBeansIntegrationDetails>(url, (result) =>
        {
            // Drops a reply that arrives after the user has left the other-details tab.
            if (CurSelIndex != 2) return;
            CarterBeansIntegrationDetails data = (CarterBeansIntegrationDetails)result;
            if (data.code == 200)
            {
                if (curPageNum == 1)
                {
                    OtherlistData.Clear();
                }
                if (data.data.pageInfo.isLastPage)
                {
                    IsDataNull = true;
                }
                else
                {
                    curPageNum++;
                }
                for (int i = 0; i < data.data.pageInfo.list.Length; i++)
                {
                    OtherlistData.Add(data.data.pageInfo.list[i]);
                }
                // Rebuilt with the full accumulated count, like the transfer list.
                OtherInfinityScrollList.Init(ceil, 8, OtherlistData.Count, 10, OtherSetItemCallback);
            }
            else
            {
                ToolFunc.ShowSmartTip(data.msg);
            }
            IsSend = false;
        });
    }
    private void OtherSetItemCallback(Transform child, int index)
    {//生成的子物体，以及他本身是属于第几个的下标
        Text TitleText = child.Find("TitleText").GetComponent<Text>();
        Text LiuYanText = child.Find("LiuYanText").GetComponent<Text>();
        Text TimeText = child.Find("TimeText").GetComponent<Text>();
        Text NumText = child.Find("NumText").GetComponent<Text>();
        Text StateText = child.Find("StateText").GetComponent<Text>();
        // Example: reason "X" with targetId 20001 gives the title "X(ID:20001)", while a targetId
        // of 20000 or less adds nothing.
        int userId = OtherlistData[index].targetId;
        TitleText.text = OtherlistData[index].reason + ((userId> 20000) ? $"(ID:{userId})" : "");
        LiuYanText.text = "";
        TimeText.text = OtherlistData[index].createTime == null ? "" : OtherlistData[index].createTime;
        // Type 0 is shown as a gain and type 1 as a loss. For any other type the cell keeps its
        // previous number text.
        if (OtherlistData[index].type == 0)
        {
            // The format drops trailing zeros and keeps up to five decimals, so 1.50 shows "+1.5"
            // and 2 shows "+2".
            NumText.text = "+" + OtherlistData[index].popularity.ToString("0.#####");
        }
        else if (OtherlistData[index].type == 1)
        {
            NumText.text = "-" + OtherlistData[index].popularity.ToString("0.#####");
        }
        StateText.text = "";
    }


    /// <summary>
    /// 收入支出
    /// </summary>
    private void PostGetStatistics()
    {
        // Fetched independently of the selected tab and refreshed on every OnUpdate.
        HttpInformationManager.OnGetRequest<CommonMsg<GetStatisticsData[]>>("/product/statistics", (result) =>
        {
            var getData = (CommonMsg<GetStatisticsData[]>)result;
            if (getData.code == 200)
            {
                for (int i = 0; i < getData.data.Length; i++)
                {
                    //type: 0入款 1出款
                    if (getData.data[i].type == 0)
                    {
                        // Type 0 fills today's income and type 1 fills today's outgo. Other types
                        // are ignored.
                        view.hdm_TodayGet_Text.text = getData.data[i].popularity.ToString();
                    }
                    else if (getData.data[i].type == 1)
                    {
                        view.hdm_TodayOut_Text.text = getData.data[i].popularity.ToString();
                    }
                }
            }
            else
            {
                ToolFunc.ShowSmartTip(getData.msg);
            }
        });
    }
}
