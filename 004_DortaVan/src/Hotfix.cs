/*
 * Two UI pages and a row component for a withdraw and exchange flow. WithdrawRecordsView lists
 * past records in an InfinityScrollList, turning each record's state and type codes into coloured
 * labels, texts and an icon. WithdrawView fetches the balance and exchange options over HTTP,
 * rebuilds one WithdrawViewItemA row per option, and refetches whenever a CurrencyUpdate event
 * arrives while it is enabled. Its row buttons open the exchange popup, and preset amount buttons
 * open the withdraw popup. Both pages merge backpack messages into a dictionary keyed by item
 * type, and both close by playing an animation and destroying the page once it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;
using DG.Tweening;
using DortaVan.UIFrame;
using static DortaVan.UIFrame.UIAssets;
using DortaVan.Hotfix;
using static MachineData;
using DortaVan;
using UnityEngine.Networking;
using YooAsset;
using UnityEngine.Rendering;
using Newtonsoft.Json;
using Random = UnityEngine.Random;
using Object = System.Object;
using BestHTTP;

//AutoInject WithdrawRecordsView
public class WithdrawRecordsView : IUIDisplayLife, IEventListener
{
    /// <summary>
    /// Taken from Hdm_WithdrawRecordsView.Item2 in OnDisplay, so OnCloseAE relies on OnDisplay
    /// having run first.
    /// </summary>
    AutoWithdrawRecordsView view;

    public GameObject itemPrefab;

    List<WithdrawRecords> data;

    InfinityScrollList list;

    /// <summary>
    /// Keyed by backpack item type, so a later entry with the same type replaces the earlier one.
    /// </summary>
    Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new();

    //页面初始化.只会被调一次
    public override void OnInitData(params object[] initData)
    {
        // Created empty here; UpdateUI sizes the list by its Count and SetItemCallback reads rows
        // from it by index.
        data = new List<WithdrawRecords>();                   //更新表格的数据
    }

    //每次页面调用时首先刷新UI
    public override void OnDisplay()
    {
        view = Hdm_WithdrawRecordsView.Item2;
        // Clearing first keeps repeated displays from stacking several CloseSelf handlers on the
        // same button.
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(CloseSelf);

        // A fresh scroll list is built on every display, bound to the page's scroll rect.
        list = new InfinityScrollList(view.hdm_Svc_ScrollRect);

        UpdateUI();
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    //打开窗口,Show动效
    public override void OnOpenAE(Action action = null)
    {
    }

    //关闭窗口,Hide动效
    public override void OnCloseAE(Action action = null)
    {
        view.hdm_Panel_Animator.Play("PopupFadeIn");
        // The action passed in is called after 0.25 seconds with no null check, so callers must
        // supply one.
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    //事件通知
    public void HandleEvent(string eventId, IEventArgs args)
    {
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        switch (message.uiMessageID)
        {
            case MsgEnum.GetBackPackData:
                {
                    var data = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
                    for (int i = 0; i < data.data.Length; i++)
                    {
                        MessageProtocol.Receive.BackPackData item = data.data[i];
                        // Merges each received item into bagData by its type.
                        bagData[item.type] = item;
                    }

                    // Machine definitions are requested only after the backpack data has been
                    // merged.
                    MessageSend.SendGetMachineDefs();//获取地块信息

                }
                break;
        }
    }

    void OnConfrim()
    {
    }

    /// <summary>
    /// 刷新UI
    /// 仅读取，不做任务数据的刷新。数据由uit直接驱动，刷新只做读取操作
    /// </summary>
    void UpdateUI()
    {
        // Binds data.Count rows; SetItemCallback fills whichever row index the list asks for.
        list.Init(itemPrefab, 15, data.Count, 20, SetItemCallback); //刷新大量数据
    }

    void SetItemCallback(Transform child, int idx)
    {
        var d = data[idx];
        child.Find("info_timestamp").GetComponent<Text>().text = d.timeStamp;
        // State 0 shows "credited" in brown and state 1 shows "under review" in green; any other
        // state leaves the label blank.
        var strState = d.state switch
        {
            //withdraw
            0 => @"<color=#906A3F>已到账</color>",
            1 => @"<color=#1CA166>审核中</color>",
            _ => ""
        };
        child.Find("info_state").GetComponent<Text>().text = strState;
        // Type 0 is a balance exchange and type 1 a balance withdrawal; other types give an empty
        // label.
        var strType = d.type switch
        {
            //withdraw
            0 => @"余额兑换",
            1 => @"余额提现",
            _ => ""
        };
        child.Find("record_type_bg/info_record_type").GetComponent<Text>().text = strType;
        // Outflow gets a leading minus and inflow a leading plus, so an outflow of 10 shows "-10".
        child.Find("record_type_bg/info_out").GetComponent<Text>().text = string.Format("-{0}", d.outflow);
        child.Find("info_in").GetComponent<Text>().text = string.Format("+{0}", d.inflow);

        // Unlike the text switches, an unknown type throws InvalidOperationException, so that
        // row's icon is never set.
        var sprite = d.type switch
        {
            0 => HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_item_002@3x.png"),
            1 => HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_icon1_016@3x.png"),
            _ => throw new InvalidOperationException()
        };
        child.Find("info_in/icon_in").GetComponent<Image>().sprite = sprite;

    }

    #region UI Behavior

    void BtnA()
    {
    }

    void BtnB()
    {
    }

    void BtnC()
    {
    }

    //当切换选项时触发
    void IslandList(bool isOn)
    {

    }

    void ShowHowToPlay()
    {

    }
    // 关闭页面动效的实现
    public void CloseSelf()
    {
        // 通过 Hdm_WithdrawRecordsView 的关闭动画逻辑关闭视图
        Hdm_WithdrawRecordsView.Item1.CloseAE(() =>
        {
            // The page is destroyed only from the callback, after the close animation has
            // finished.
            Hdm_WithdrawRecordsView.Item1.DestroyUI(); // 动画完成后销毁 UI
        });
    }

    #endregion

}

//AutoInject WithdrawView
public class WithdrawView : IUIDisplayLife, IEventListener
{
    AutoWithdrawView view;

    InfinityScrollList list;
    InfinityScrollList listTabA;
    InfinityScrollList listTabB;
    InfinityScrollList listTabC;


    public GameObject itemPrefab;
    public GameObject itemPrefabTabA;
    public GameObject itemPrefabTabB;
    public GameObject itemPrefabTabC;


    /// <summary>
    /// Backpack items keyed by type; CalAddCount reads popularity from here.
    /// </summary>
    Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new();

    MapCamera mapCamera;

    List<MessageProtocol.Receive.ExchangeQueryDataItem> data;          //更新表格的数据
    List<QuestDataAchievement> dataTabA;          //更新表格的数据
    List<QuestDataTimeLimit> dataTabB;          //更新表格的数据
    List<QuestDataWelfare> dataTabC;          //更新表格的数据

    /// <summary>
    /// DataMapping gives every MenKe it builds this type.
    /// </summary>
    const int MACHINE_TYPE = 1;
    const int PRODUCT_ID = 2;
    const MachineData.Buildings BUILDING_TYPE = MachineData.Buildings.BuZhuang;
    const MachineData.Buildings NEXT_BUILDING_TYPE = MachineData.Buildings.ShiCaiFang;
    const MachineData.Buildings PREV_BUILDING_TYPE = MachineData.Buildings.YuShan;
    string TO_TARGEET_A = "成衣铺";
    /// <summary>
    /// Maps a MenKe landType to the backpack item type whose popularity caps a refill: land 1 uses
    /// item 5 and land 2 uses item 6. Any other landType makes the indexer in CalAddCount throw
    /// KeyNotFoundException.
    /// </summary>
    Dictionary<int, int> MENKE_ENERGYITEM_MAP = new()
    {
        { 1, 5 },
        { 2, 6 },
    };

    private int OwnItemId { get; set; }
    private int OwnItemCnt { get; set; }

    UIDisplayBehavior NEXT_BUILDING_VIEW => Hdm_ShiCaiFangView.Item1;
    UIDisplayBehavior PREV_BUILDING_VIEW => Hdm_KuangChangView.Item1;
    int tabIdx;

    //关闭窗口,Hide动效
    public override void OnCloseAE(Action action = null)
    {
        var animator = transform.GetComponent<Animator>();
        animator.Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });

    }
    public override void OnInitData(params object[] initData)
    {
        // With no init argument the tab index defaults to 0; otherwise the first argument must be
        // a boxed int, or the cast throws.
        if (initData.Length == 0)
        {
            tabIdx = 0;
        }
        else
        {
            tabIdx = (int)initData[0];
        }
    }
    //每次页面调用时首先刷新UI
    public override void OnDisplay()
    {
        view = Hdm_WithdrawView.Item2;
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(CloseSelf);
        // The info button opens the records page.
        view.hdm_InfoBtn_Button.onClick.RemoveAllListeners();
        view.hdm_InfoBtn_Button.onClick.AddListener(ShowRecord);

        foreach (Transform item in view.hdm_Svc_withdraw_ScrollRect.content)
        {
            // Each preset child's "Text" label is parsed as the amount, e.g. "10" gives 10f;
            // non-numeric text throws FormatException.
            var withdrawAmt = float.Parse(item.Find("Text").GetComponent<Text>().text);
            // The lambda captures this iteration's withdrawAmt, so each button opens the popup
            // with its own amount.
            item.GetComponent<Button>().onClick.AddListener(() => ShowWithdrawPopUpView(withdrawAmt));
        }

        UpdateUI();


    }

    void OnEnable()
    {
        //数据刷新或UI刷新用到的事件监听
        EventManager.Instance.AddListener(LocalMsgEnum.CurrencyUpdate, this);
    }

    void OnDisable()
    {
        //数据刷新或UI刷新用到的事件监听
        EventManager.Instance.RemoveListener(LocalMsgEnum.CurrencyUpdate, this);
    }

    //事件通知
    public void HandleEvent(string eventId, IEventArgs args)
    {
        switch (eventId)
        {
            case LocalMsgEnum.CurrencyUpdate:
                UpdateUI();
                break;
        }
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        switch (message.uiMessageID)
        {
            case MsgEnum.GetBackPackData:
                {
                    var data = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
                    for (int i = 0; i < data.data.Length; i++)
                    {
                        MessageProtocol.Receive.BackPackData item = data.data[i];
                        bagData[item.type] = item;
                    }

                }
                break;
        }
    }
    List<MenKe> ProcessData(MessageProtocol.Receive.MachineQueryData[] data)
    {
        // A null input yields an empty list rather than null.
        List<MenKe> lstdata = new();
        if (data != null)
        {
            lstdata = data.Select(DataMapping).ToList();
        }
        return lstdata;
    }

    MenKe DataMapping(MessageProtocol.Receive.MachineQueryData data)
    {
        var item = new MenKe();
        item.id = data.id;
        item.type = MACHINE_TYPE;
        item.landType = data.landType;
        // Rank name and sprite are looked up from the fixed MACHINE_TYPE and the record's
        // landType.
        item.rankName = MachineData.GetRankName(item.type, item.landType);
        item.sprite = MachineData.GetImage(item.type, item.landType);
        item.prodRate = data.outputRatio;
        item.remainingEngergy = data.referenceCount;
        return item;
    }

    void OnConfrim()
    {

    }

    /// <summary>
    /// 刷新UI
    /// 仅读取，不做任务数据的刷新。数据由uit直接驱动，刷新只做读取操作
    /// </summary>
    void UpdateUI()
    {
        // The reply arrives asynchronously; the callback fills the UI only when the request
        // completes.
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.ExchangeQuery>("/balance/queryList",
        (result) =>
        {

            MessageProtocol.Receive.ExchangeQuery tmp = (MessageProtocol.Receive.ExchangeQuery)result;
            // Code 200 means success; any other code only shows the server message and leaves the
            // current rows in place.
            if (tmp.code == 200)
            {
                view.hdm_Info_balance_Text.text = string.Format("{0}",tmp.data.balance);

                foreach (Transform item in view.hdm_Content_exchange_RectTransform.transform)
                {
                    // Old rows are removed before new ones are added, so a refetch does not
                    // duplicate entries.
                    Destroy(item.gameObject);
                }
                data = tmp.data.balanceExchanges.ToList();
                for (int i = 0; i < data.Count; i++)
                {
                    // Unlike the records page, every row is instantiated directly, and
                    // SetItemCallback fills it from data by the same index.
                    var go = Instantiate(itemPrefab, view.hdm_Content_exchange_RectTransform.transform);
                    SetItemCallback(go.transform, i);
                }
            }
            else
            {
                ToolFunc.ShowSmartTip(tmp.msg);
            }

        });
    }

    void ScorllValueChangedEvent(Vector2 v2)
    {

    }

    void SetData()
    {
    }

    void SetItemCallbackTabB(Transform child, int idx)
    {
        var d = dataTabB[idx];
        child.Find("title").GetComponent<Text>().text = d.name;
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;
    }

    void SetItemCallbackTabC(Transform child, int idx)
    {
        var d = dataTabC[idx];
        child.Find("title").GetComponent<Text>().text = d.name;
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;
    }
    void SetItemCallback(Transform child, int idx)
    {
        var d = data[idx];
        var item = child.GetComponent<WithdrawViewItemA>();
        
        item.id = d.id;
        item.exchangeFromYuanCnt.text = string.Format("{0}", d.balance);
        item.exhcnageToSilverCnt.text = string.Format("{0}", d.count);
        // The lambda captures this row's id, count and balance, so the exchange popup gets that
        // option's values.
        item.btnExchange.onClick.AddListener(() => ShowExchangePopUpView(d.id, d.count, d.balance));

       
    }
    void AddEnergyToMenKe(MenKe menke, MessageProtocol.Receive.MachineDef def, Toggle addAll)
    {

        // Sends the stamina request for this machine with the computed amount.
        var addCount = CalAddCount(menke, def, addAll.isOn);
        MessageSend.SendMachineAddStamina(menke.id, addCount);//确认添加完请求

    }

    double CalAddCount(MenKe menke, MessageProtocol.Receive.MachineDef def, bool addAll)
    {
        if (!addAll)
        {
            // Without "add all", each request adds exactly one unit.
            return 1;
        }
        var bagItem = bagData.GetValue(MENKE_ENERGYITEM_MAP[menke.landType]);
        var popularity = bagItem?.popularity ?? 0d;
        // Fills the missing energy but never beyond the item stock. With max 100, remaining 70 and
        // popularity 20, this gives min(30, 20) = 20. If remaining exceeds max the gap clamps to
        // 0, and a missing bag item counts as 0 popularity.
        return Math.Min(Math.Max(def.maxPhysicalPower - menke.remainingEngergy, 0), popularity);
    }
    void BtnA()
    {

    }

    void BtnB()
    { 

    }

    void BtnC()
    {

    }


    //当切换选项时触发
    void IslandList(bool isOn)
    {

    }

    void ShowWithdrawPopUpView(float withdrawAmt) 
    {
        // Passes the preset amount to the withdraw popup.
        Hdm_WithdrawPopUpView.Item1.ShowUI(withdrawAmt);
    }
    void ShowExchangePopUpView(int id, double exchangeAmt, double cost)
    {
        // Passes the option id, the amount received and its balance cost to the exchange popup.
        Hdm_ExchangePopUpView.Item1.ShowUI(id,exchangeAmt,cost);
    }

    void ShowRecord() 
    {
        Hdm_WithdrawRecordsView.Item1.ShowUI();
    }
    
    void ShowHowToPlay()
    {

    }
    // 关闭页面动效的实现
    public void CloseSelf()
    {
        // 通过 Hdm_WithdrawView 的关闭动画逻辑关闭视图
        Hdm_WithdrawView.Item1.CloseAE(() =>
        {
            // Destroys the page only after its close animation callback runs.
            Hdm_WithdrawView.Item1.DestroyUI(); // 动画完成后销毁 UI
        });
    }

  
}

//AutoInject_WithdrawViewItemA
public class WithdrawViewItemA : MonoBehaviour
{
    /// <summary>
    /// Filled by WithdrawView.SetItemCallback; id holds the exchange option this row represents.
    /// </summary>
    public int id;
    public Text exchangeFromYuanCnt;
    public Text exhcnageToSilverCnt;
    public Button btnExchange;
}
