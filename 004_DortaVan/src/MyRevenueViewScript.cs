/*
 * Lists the user's revenue records in a recycled scroll list, one tab per income type. Toggling a
 * tab stores curSelType and calls GetMsgMyRevenueData. That method empties the list, requests
 * "/invite/incomeInfo" with the tab as state and, on an accepted reply, fills listData, the two
 * totals and the scroll list. InfinityScrollList then calls SetItemCallback for each visible row,
 * which reads listData by index and picks the icon from curSelType. Closing plays an animation,
 * waits, and then destroys the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;

public class MyRevenueViewScript : IUIDisplayLife
{
    private AutoMyRevenueView view;
    /// <summary>
    /// Row template for InfinityScrollList.Init. It is public and not assigned here, so it must be
    /// set before OnDisplay.
    /// </summary>
    public GameObject ceil;
    /// <summary>
    /// Created in OnDisplay; GetMsgMyRevenueData needs it, so fetching can only start after that.
    /// </summary>
    private InfinityScrollList InfinityScrollList;
    List<MessageProtocol.Receive.DiZiDetailData> listData = new List<MessageProtocol.Receive.DiZiDetailData>();  //滑动面板的Item数据
    private int curSelType = 0;     //0：投资收益  1：广告收益  2：商会收益
    /// <summary>
    /// Plays "PopupFadeIn" and waits 0.25 s before the callback so the animation shows first.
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
        view = UIAssets.Hdm_MyRevenueView.Item2;
        InfinityScrollList = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);

        // A tab turning on changes its label colour and fetches; a tab turning off only changes
        // its colour, so one switch sends one request.
        view.hdm_TZSYToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                view.hdm_TZSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(0);
            }
            else
            {
                view.hdm_TZSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });
        view.hdm_GGSYToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                view.hdm_GGSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(1);
            }
            else
            {
                view.hdm_GGSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });
        view.hdm_SWSYToggle_Toggle.onValueChanged.AddListener((bo) => {
            if (bo)
            {
                view.hdm_SWSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("865E30");
                OnToggleEvent(2);
            }
            else
            {
                view.hdm_SWSYToggle_Toggle.transform.Find("Label").GetComponent<Text>().color = ToolFunc.GetColorToString("EBD9B8");
            }
        });

        // The first fetch uses curSelType's default of 0.
        GetMsgMyRevenueData();
    }

    private void OnToggleEvent(int v)
    {
        curSelType = v;
        GetMsgMyRevenueData();
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_MyRevenueView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_MyRevenueView.Item1.DestroyUI();
        });
    }

    private void GetMsgMyRevenueData()
    {
        // Emptied at request time, and the scroll list is emptied with it. A reply for a tab that
        // is no longer selected is ignored.
        int reqType = curSelType;
        listData.Clear();
        InfinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyRevenueData>>($"/invite/incomeInfo?state={curSelType}", (result) =>
        {
            var msg = (MessageProtocol.Receive.CommonMsg<MessageProtocol.Receive.MyRevenueData>)result;
            if(msg.code == 200 && reqType == curSelType)
            {
                listData.Clear();
                // Every record in the reply is copied; no paging or filtering happens on this
                // side.
                for (int i = 0; i < msg.data.discipleInfoPos.Length; i++)
                {
                    listData.Add(msg.data.discipleInfoPos[i]);
                }
                // The two totals come from each accepted reply, so they change with the selected
                // tab.
                view.hdm_TodayContributionsText_Text.text = $"{msg.data.todayContribute}";
                view.hdm_AllContributionsText_Text.text = $"{msg.data.totalContribute}";
                InfinityScrollList.Init(ceil, 8, listData.Count, 10, SetItemCallback);
            }
        });
    }

    private void SetItemCallback(Transform child, int index)
    {
        var typeText = child.Find("TitleText").GetComponent<Text>();
        var timeText = child.Find("TimeText").GetComponent<Text>();
        var numText = child.Find("NumText").GetComponent<Text>();
        var numTextImage = child.Find("NumText/ItemImage").GetComponent<Image>();

        typeText.text = listData[index].reason;
        timeText.text = listData[index].createTime;
        // The amount is always shown with a leading "+".
        numText.text = $"+{listData[index].popularity}";
        // Tab 0 uses ItemData.GetImage(0) and the other tabs use ItemData.GetImage(12). The list
        // is emptied on each switch and stale replies are dropped, so the shown rows always belong
        // to the current curSelType.
        if(curSelType == 0)
        {
            numTextImage.sprite = ItemData.GetImage(0);
        }
        else
        {
            numTextImage.sprite = ItemData.GetImage(12);
        }
    }
}
