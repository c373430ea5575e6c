/*
 * Shows one direct-friend record, plus a scrollable list of detail entries fetched from the server
 * for that record and filtered by one of three categories. Three toggles pick the category.
 * OnInitData must run before OnDisplay, because OnDisplay reads data and type to fill the header
 * and to build the request URL. A toggle that turns on records its category in curSelType,
 * refetches the list, and swaps the today and total contribution texts to that category's pair of
 * fields. SetItemCallback then fills each visible row from listData.
 */
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class DiZiDetailViewScript : IUIDisplayLife
{
    /// <summary>
    /// Taken from UIAssets in OnDisplay, so no other member that touches the UI may run before
    /// OnDisplay.
    /// </summary>
    AutoDiZiDetailView view;
    MyDirectFriendData data;
    public GameObject ceil;
    private InfinityScrollList infinityScrollList;
    /// <summary>
    /// Backing rows for infinityScrollList. SetItemCallback indexes into it, so the scroll list is
    /// re-initialised with the new count each time this list changes.
    /// </summary>
    List<DiZiDetailData> listData = new List<DiZiDetailData>();

    int curSelType;//0-投资 1-广告系 2-示王系
    int type;//0-直系 1-旁系 2-全部
    /// <summary>
    /// Plays the popup animation, then calls action after 0.25 s. The action is called directly, so
    /// a caller must pass a non-null one.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    /// <summary>
    /// Expects initData[0] to be a MyDirectFriendData and initData[1] to be a boxed int for type.
    /// The casts throw if either is missing or of another type.
    /// </summary>
    public override void OnInitData(params object[] initData)
    {
        data = (MyDirectFriendData)initData[0];
        type = (int)initData[1];
    }
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_DiZiDetailView.Item2;
        // The scroll list is created once per display, and GetMsgDiZiDetailData re-Inits this same
        // instance.
        infinityScrollList = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);

        // A handler refetches only when it receives true. The false branch just restores its own
        // label colour, so a category switch fetches once, from the newly checked toggle.
        view.hdm_TZSYToggle_Toggle.onValueChanged.AddListener((bo) =>
        {
            if (bo)
            {
                view.hdm_TZSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(0);
                view.hdm_TodayContributionsText_Text.text = data.todayInvestContribute.ToString();
                view.hdm_AllContributionsText_Text.text = data.totalInvestContribute.ToString();
            }
            else
            {
                view.hdm_TZSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });
        view.hdm_GGSYToggle_Toggle.onValueChanged.AddListener((bo) =>
        {
            if (bo)
            {
                view.hdm_GGSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(1);
                view.hdm_TodayContributionsText_Text.text = data.todayAdvertisementContribute.ToString();
                view.hdm_AllContributionsText_Text.text = data.totalAdvertisementContribute.ToString();
            }
            else
            {
                view.hdm_GGSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });
        view.hdm_SWSYToggle_Toggle.onValueChanged.AddListener((bo) =>
        {
            if (bo)
            {
                view.hdm_SWSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(2);
                view.hdm_TodayContributionsText_Text.text = data.todayDemoContribute.ToString();
                view.hdm_AllContributionsText_Text.text = data.totalDemoContribute.ToString();
            }
            else
            {
                view.hdm_SWSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });
        // The first fetch uses curSelType's default of 0, which matches InitUI showing the invest
        // contribution fields.
        GetMsgDiZiDetailData();
        InitUI();
    }
    private void InitUI()
    {
        // Head image is loaded by coroutine and keyed by userId for the cached download helper.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequestHaveCache(data.userId, view.hdm_ParentHeadImage_Image, data.headImg));
        view.hdm_NameText_Text.text = data.name;
        view.hdm_UserIdText_Text.text = data.userId.ToString();
        view.hdm_ShenFenText_Text.text = "身份：" + ToolFunc.GetShengWangStr(data.identity);
        view.hdm_TodayContributionsText_Text.text = data.todayInvestContribute.ToString();
        view.hdm_AllContributionsText_Text.text = data.totalInvestContribute.ToString();
    }

    /// <summary>
    /// Stores the category before fetching, because both the request URL and the reply check read
    /// curSelType.
    /// </summary>
    private void OnToggleEvent(int v)
    {
        curSelType = v;
        GetMsgDiZiDetailData();
    }

    private void BackButtonEvent()
    {
        // Closes through the UI frame, so OnCloseAE's animation runs before DestroyUI.
        UIAssets.Hdm_DiZiDetailView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_DiZiDetailView.Item1.DestroyUI();
        });
    }

    private void GetMsgDiZiDetailData()
    {
        // Cleared before the request is sent, and again when a reply for the current category
        // arrives. Replies for a category that is no longer selected are ignored.
        listData.Clear();
        // Init with a count of 0 empties the visible rows while the request is pending.
        infinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
        // Example: switching from 0 to 1 before the reply for 0 arrives leaves reqType at 0 while
        // curSelType is 1, so that stale reply is dropped.
        int reqType = curSelType;
        // The query sends the user id, the selected category as state, and the line type.
        HttpInformationManager.OnGetRequest<CommonMsg<DiZiDetailData[]>>($"/invite/discipleInfo?inUserId={data.userId}&state={curSelType}&type={type}", result =>
        {
            CommonMsg<DiZiDetailData[]> msg = (CommonMsg<DiZiDetailData[]>)result;
            // A non-200 reply leaves the list empty from the earlier Clear.
            if (msg.code == 200 && reqType == curSelType)
            {
                listData.Clear();
                for (int i = 0; i < msg.data.Length; i++)
                {
                    listData.Add(msg.data[i]);
                }
                infinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
            }
        });
    }

    /// <summary>
    /// Called by infinityScrollList for each visible row, with index into listData. The row prefab
    /// must have TitleText, TimeText, NumText and NumText/ItemImage children.
    /// </summary>
    private void SetItemCallback(Transform child, int index)
    {
        Text TitleText = child.Find("TitleText").GetComponent<Text>();
        Text TimeText = child.Find("TimeText").GetComponent<Text>();
        Text NumText = child.Find("NumText").GetComponent<Text>();
        var image = child.Find("NumText/ItemImage").GetComponent<Image>();
        TitleText.text = listData[index].reason;
        TimeText.text = listData[index].createTime;
        // popularity is shown with a leading plus, so 5 becomes +5.
        NumText.text = string.Format("+{0}", listData[index].popularity);
        // Category 0 shows item image 0, and any other category shows item image 12.
        if (curSelType == 0)
        {
            image.sprite = ItemData.GetImage(0);
        }
        else
        {
            image.sprite = ItemData.GetImage(12);
        }
    }
}
