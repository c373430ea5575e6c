/*
 * Lists the user's DiZi entries in a recycled scroll list, filtered by two toggle groups and an
 * optional ID search. Every toggle change or search stores the selection and calls
 * GetFriendPostMsgData. That method builds the request path from curSelType, curTwoSelType and the
 * search text, fills listData from the reply and reinitialises InfinityScrollList. The list then
 * calls SetItemCallback for each visible row, with an index into listData. Clicking a row opens
 * the detail panel with that entry and the current curSelType.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;

public class MyDiZiViewScript : IUIDisplayLife
{
    private AutoMyDiZiView view;
    /// <summary>
    /// The row template passed to InfinityScrollList.Init. It is public and never assigned in this
    /// class, so it must be set from outside before OnDisplay runs.
    /// </summary>
    public GameObject ceil;
    /// <summary>
    /// Created in OnDisplay. GetFriendPostMsgData uses it, so that method can only run after
    /// OnDisplay.
    /// </summary>
    private InfinityScrollList InfinityScrollList;
    List<MessageProtocol.Receive.MyDirectFriendData> listData = new List<MessageProtocol.Receive.MyDirectFriendData>();  //滑动面板的Item数据
    private int curSelType = 0;     //0：直推弟子  1：间推弟子
    private int curTwoSelType = 0;     //0：所有  1：有效  2：未激活
    /// <summary>
    /// Plays the "PopupFadeIn" state and waits 0.25 s before the callback, so the animation shows
    /// before the panel is destroyed.
    /// </summary>
    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => {
            action();
        });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MyDiZiView.Item2;
        InfinityScrollList = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_SearchButton_Button.onClick.AddListener(SearchButtonEvent);
        // Only the toggle that turns on sends a request. The call with false is ignored, so
        // switching between two toggles sends one request, not two.
        view.hdm_ZhiTuiToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                OnToggleEvent(0);
            }
        });
        view.hdm_JianTuiToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                OnToggleEvent(1);
            }
        });

        view.hdm_AllToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                TwoToggleEvent(0);
                // The selected filter's label gets one colour and a deselected label gets the
                // other.
                view.hdm_AllToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("632D14");
            }
            else
            {
                view.hdm_AllToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("9E7F66");
            }
        });
        view.hdm_YouXiaoToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                TwoToggleEvent(1);
                view.hdm_YouXiaoToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("632D14");
            }
            else
            {
                view.hdm_YouXiaoToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("9E7F66");
            }
        });
        view.hdm_WeiJiHuoToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                TwoToggleEvent(2);
                view.hdm_WeiJiHuoToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("632D14");
            }
            else
            {
                view.hdm_WeiJiHuoToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("9E7F66");
            }
        });
        // The first request uses curSelType 0 and curTwoSelType 0, the defaults of the two fields.
        GetFriendPostMsgData();
    }
    

    private void SearchButtonEvent()
    {
        // An empty search shows a tip and sends nothing. The field is cleared only after
        // GetFriendPostMsgData has built its path, so the ID filters that one request only. Later
        // toggle changes fetch without it.
        if (view.hdm_SearchInputField_InputField.text.Length <= 0)
        {
            ToolFunc.ShowSmartTip("请输入要搜索的ID");
            return;
        }
        GetFriendPostMsgData();
        view.hdm_SearchInputField_InputField.text = "";
    }

    private void OnToggleEvent(int v)
    {
        curSelType = v;
        GetFriendPostMsgData();
    }

    private void TwoToggleEvent(int v)
    {
        curTwoSelType = v;
        GetFriendPostMsgData();
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_MyDiZiView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_MyDiZiView.Item1.DestroyUI();
        });
    }

    private void GetFriendPostMsgData()
    {
        // The list is emptied before the request returns, so the old rows disappear even if the
        // request fails. A reply for a filter that is no longer selected is ignored.
        int reqType = curSelType, reqTwoType = curTwoSelType;
        listData.Clear();
        // A count of 0 empties the visible rows at once.
        InfinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
        // Example: curSelType 1, curTwoSelType 2 and search "123" give
        // "/invite/myInterFriend?state=2&inUserId=123".
        string str = $"/invite/myDirectFriend?state={curTwoSelType}";
        if (curSelType == 1)
        {
            str = $"/invite/myInterFriend?state={curTwoSelType}";
        }
        if(view.hdm_SearchInputField_InputField.text.Length > 0)
        {
            // Escaping stops characters such as & or spaces in the input from changing the query.
            str += "&inUserId=" + System.Uri.EscapeDataString(view.hdm_SearchInputField_InputField.text);
        }
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyDirectAndInterFriendMsg>>(str, (result) =>
        {
            var msg = (MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyDirectAndInterFriendMsg>)result;
            // The search text is not part of this check; only the two filter values are compared.
            if(msg.code == 200 && reqType == curSelType && reqTwoType == curTwoSelType)
            {
                listData.Clear();
                for (int i = 0; i < msg.data.myStarFriendPos.Length; i++)
                {
                    listData.Add(msg.data.myStarFriendPos[i]);
                }
                // The three labels show the counts from each accepted reply, whichever filter is
                // selected.
                view.hdm_AllToggle_Toggle.transform.Find("Label").GetComponent<Text>().text = $"全部({msg.data.totalCount})";
                view.hdm_YouXiaoToggle_Toggle.transform.Find("Label").GetComponent<Text>().text = $"有效({msg.data.effectiveCount})";
                view.hdm_WeiJiHuoToggle_Toggle.transform.Find("Label").GetComponent<Text>().text = $"未激活({msg.data.notActiveCount})";
                InfinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
            }
        });
    }

    private void SetItemCallback(Transform child, int index)
    {
        var iconImage = child.Find("iconBg/iconMask/ParentHeadImage").GetComponent<Image>();
        var nameText = child.Find("NameText").GetComponent<Text>();
        var userIdText = child.Find("NameText/UserIdText").GetComponent<Text>();
        var todayContributionsText = child.Find("TodayContributionsText").GetComponent<Text>();
        var allContributionsText = child.Find("AllContributionsText").GetComponent<Text>();
        var itemButton = child.GetComponent<Button>();
        var shenFenText = child.Find("ShenFenText").GetComponent<Text>();
        // The head image loads in a coroutine on this component, keyed by userId so it can be
        // served from a cache.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequestHaveCache(listData[index].userId, iconImage, listData[index].headImg));

        nameText.text = listData[index].name;
        userIdText.text = $"ID:{listData[index].userId}";
        // Today's contribution is the sum of three fields. For example, 5 + 3 + 2 shows "今日贡献：10".
        // The total on the next line is built the same way.
        todayContributionsText.text = $"今日贡献：{listData[index].todayAdvertisementContribute + listData[index].todayDemoContribute + listData[index].todayInvestContribute}";
        allContributionsText.text = $"累计贡献：{listData[index].totalAdvertisementContribute + listData[index].totalDemoContribute + listData[index].totalInvestContribute}";
        shenFenText.text = "身份：" + ToolFunc.GetShengWangStr(listData[index].identity);

        // Rows are reused for different indices, so the previous listener is removed first. The
        // lambda reads listData[index] and curSelType when the row is clicked, not when it is
        // filled.
        itemButton.onClick.RemoveAllListeners();
        itemButton.onClick.AddListener(() => {
            UIAssets.Hdm_DiZiDetailView.Item1.ShowUI(listData[index],curSelType);
        });
    }
}
