/*
 * Drives a three-tab quest screen. When a tab toggle is switched on, it fetches that tab's quests
 * over HTTP, maps each server item into a local quest record and hands the list to that tab's
 * scroll list. The list's row callbacks fill in titles, progress and claim state. OnInitData picks
 * the starting tab, and OnDisplay must run before anything else because it assigns view, builds
 * the scroll lists and wires the toggles. A claim button calls /task/receive; on success it
 * re-requests its tab and calls UpdateUI, which totals claimed tab A rewards and rebuilds every
 * list that has loaded. Tab B also keeps a countdown coroutine.
 */
using DortaVan.UIFrame;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using DG.Tweening;
using UnityEngine.Events;
using YooAsset;
using Object = UnityEngine.Object;

public class QuestView : IUIDisplayLife, IEventListener
{
    #region 组件
    /// <summary>
    /// Holder of the screen's UI components, assigned in OnDisplay; the tab handlers, row callbacks
    /// and countdown all read it, so none of them can run before OnDisplay.
    /// </summary>
    AutoQuestView view;

    private InfinityScrollList list;
    /// <summary>
    /// One scroll list per tab, each built over its tab's ScrollRect in OnDisplay and
    /// re-initialised when that tab's data arrives or UpdateUI runs.
    /// </summary>
    private InfinityScrollList listTabA;
    private InfinityScrollList listTabB;
    private InfinityScrollList listTabC;
    public GameObject itemPrefab;
    /// <summary>
    /// Row prefabs passed to the matching tab list's Init; each must contain the child paths the
    /// row callbacks look up, such as title, icon, icon_reward/info_reward and the three state_
    /// children.
    /// </summary>
    public GameObject itemPrefabTabA;
    public GameObject itemPrefabTabB;
    public GameObject itemPrefabTabC;


    /// <summary>
    /// 缓存玩家基建背包数据，刷新UI用
    /// </summary>
    Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new();
    private MapCamera mapCamera;
    private List<MenKe> data;

    /// <summary>
    /// Per-tab quest lists, null until that tab's first successful request; each successful request
    /// replaces the list, and the row callbacks index into it by row position.
    /// </summary>
    private List<QuestDataAchievement> dataTabA;
    private List<QuestDataTimeLimit> dataTabB;
    private List<QuestDataWelfare> dataTabC;
    #endregion

    private const int MACHINE_TYPE = 1;
    private const int PRODUCT_ID = 2;
    private const MachineData.Buildings BUILDING_TYPE = MachineData.Buildings.BuZhuang;
    private const MachineData.Buildings NEXT_BUILDING_TYPE = MachineData.Buildings.ShiCaiFang;
    private const MachineData.Buildings PREV_BUILDING_TYPE = MachineData.Buildings.YuShan;
    private UIDisplayBehavior NEXT_BUILDING_VIEW { get => UIAssets.Hdm_ShiCaiFangView.Item1; }
    private UIDisplayBehavior PREV_BUILDING_VIEW { get => UIAssets.Hdm_KuangChangView.Item1; }
    private int OwnItemId { get; set; }
    private int OwnItemCnt { get; set; }
    private string TO_TARGEET_A = "成衣铺";
    /// <summary>
    /// 门客id - 体力道具id 映射
    /// </summary>
    Dictionary<int, int> MENKE_ENERGYITEM_MAP = new Dictionary<int, int>()
    {
        [1] = 5,
        [2] = 6
    };
    /// <summary>
    /// Starting tab from OnInitData: 0, 1 and 2 select tabs A, B and C in OnDisplay, and any other
    /// value falls back to A.
    /// </summary>
    private int tabIdx;

    /// <summary>
    /// Countdown target for tab B, reset from the server's endTime on each successful tab B
    /// request, so a running countdown picks up the new value on its next tick.
    /// </summary>
    private DateTime tabBCountDownEnd;

    /// <summary>
    /// Handle of the running countdown; a non-null value stops TabB from starting a second one and
    /// lets TabB(false) stop it.
    /// </summary>
    private Coroutine tabBCountDownCo;

    #region 通用
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PageFlipClose");
        // The caller's action runs 0.25 seconds after the close animation starts, so the DestroyUI
        // passed in by CloseSelf comes after the page flip has played.
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    public override void OnInitData(params object[] initData)
    {
        // With no arguments the screen opens on tab A; otherwise the first argument must be a
        // boxed int, since unboxing any other type throws InvalidCastException.
        if (initData.Length == 0)
            tabIdx = 0;
        else
            tabIdx = (int)initData[0];
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_QuestView.Item2;
        (view.hdm_Btn_back_Button.onClick).RemoveAllListeners();
        (view.hdm_Btn_back_Button.onClick).AddListener(() => { CloseSelf(true); });
        // The scroll lists are rebuilt on every display over the current view's ScrollRects; they
        // must exist before a tab is switched on below, because the request callbacks call Init on
        // them.
        listTabA = new InfinityScrollList(view.hdm_Svc_tab_a_ScrollRect);
        listTabB = new InfinityScrollList(view.hdm_Svc_tab_b_ScrollRect);
        listTabC = new InfinityScrollList(view.hdm_Svc_tab_c_ScrollRect);

        // Each listener is removed before it is added, so repeated displays do not stack handlers
        // on the same buttons and toggles.
        view.hdm_Btn_shi_wan_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_shi_wan_Button.onClick.AddListener(ShiWan);
        view.hdm_Tab_a_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_a_Toggle.onValueChanged.AddListener(TabA);
        view.hdm_Tab_b_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_b_Toggle.onValueChanged.AddListener(TabB);
        view.hdm_Tab_c_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_c_Toggle.onValueChanged.AddListener(TabC);
        // Example: initData {1} selects tab B, while initData {5} falls back to tab A.
        var tab = tabIdx switch
        {
            0 => view.hdm_Tab_a_Toggle,
            1 => view.hdm_Tab_b_Toggle,
            2 => view.hdm_Tab_c_Toggle,
            _ => view.hdm_Tab_a_Toggle
        };
        // Switching off and then on makes sure onValueChanged(true) fires, because Unity's Toggle
        // raises no event when isOn is set to its current value; the chosen tab's request is sent
        // even if that toggle was already on. The off step also calls the handler with false,
        // which for tab B stops the countdown.
        tab.isOn = false;
        tab.isOn = true;
        view.hdm_Btn_withdraw_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_withdraw_Button.onClick.AddListener(ShowWithdrawView);

        // When isNeiCe is true, the invite and withdraw buttons are hidden.
        view.hdm_Btn_invite_friends_tab_b_Button.gameObject.SetActive(!NetRoot.instance.isNeiCe);
        view.hdm_Btn_withdraw_Button.gameObject.SetActive(!NetRoot.instance.isNeiCe);
        // UpdateUI runs after the tab request has been sent, so it first shows the local user
        // data; a later tab B or C response then replaces the names and avatars with server
        // values.
        UpdateUI();
    }

    

    private void OnEnable()
    {
        
    }

    private void OnDisable()
    {
        
    }

    #endregion

    #region 数据接收
    public void HandleEvent(string eventId, IEventArgs args)
    {
        
        
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var rec = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
            // Entries are keyed by type, so a later entry with the same type replaces an earlier
            // one, and cached types missing from this message are kept.
            for (int i = 0; i < rec.data.Length; ++i)
            {
                var d = rec.data[i];
                bagData[d.type] = d;
            }

            // Each backpack update is followed by a request for machine definitions.
            MessageSend.SendGetMachineDefs();
        }

    }

    #endregion

    #region 数据发送
    private void OnConfrim()
    {

    }



    /// <summary>
    /// dev：暂未开放
    /// </summary>
    private void ShiWan()
    {
        ToolFunc.ShowSmartTip("暂未开放");
    }

    /// <summary>
    /// 来自HDM_Toggle_a，当isOn == true 请求成就数据
    /// </summary>
    /// <param name="isOn"></param>
    private void TabA(bool isOn)
    {
        // Only the switch-on call requests data; switching tab A off does nothing. The request
        // passes UserData.wxCode as the code query value.
        if (isOn == true)
            HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestAchievement>(
            string.Format("/task/achievement?code={0}", UserData.wxCode),
            (result) =>
            {
                var details = (MessageProtocol.Receive.QuestAchievement)result;
                // Any code other than 200 leaves dataTabA and the list unchanged and shows the
                // server's msg.
                if (details.code == 200)
                {
                    // A fresh list replaces the old one, so items from an earlier request never
                    // remain; an empty data array gives zero rows.
                    dataTabA = new();
                    for (int i = 0; i < details.data.Length; ++i)
                    {
                        dataTabA.Add(DataMapTabA(details.data[i]));
                    }
                    listTabA.Init(itemPrefabTabA, 15, dataTabA.Count, 20, SetItemCallbackTabA);
                    listTabA.m_scrollView.content.anchoredPosition += Vector2.up;


                }
                else
                {
                    ToolFunc.ShowSmartTip(details.msg);
                }
            }
        );
    }

    /// <summary>
    /// 来自HDM_Toggle_b，当isOn == true 请求限时任务数据
    /// </summary>
    /// <param name="isOn"></param>
    private void TabB(bool isOn)
    {
        // On true, tab B data is fetched; on false, only the countdown is stopped, and the header
        // texts and list stay as they are.
        if (isOn == true)
            // 请求数据
            HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestTimeLimited>(
                string.Format("/task/timeLimited"),
                (result) =>
                {
                    var details = (MessageProtocol.Receive.QuestTimeLimited)result;
                    if (details.code == 200)
                    {
                        tabBCountDownEnd = ToolFunc.ConvertTimestampToDateTime(details.data.endTime);
                        // The countdown is started once per switch-on; later requests, such as the
                        // one after a claim, only move tabBCountDownEnd.
                        if (tabBCountDownCo == null)
                            tabBCountDownCo = StartCoroutine(TabBCountDown());
                        view.hdm_Info_user_name_tab_b_Text.text = details.data.name;
                        // The avatar loads in a coroutine from the returned image URL and replaces
                        // the UserData avatar set by UpdateUI.
                        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, details.data.heardImg));
                        view.hdm_Info_accumulate_gain_tab_b_Text.text = string.Format("累计获得：{0}", details.data.accumulatedGains);
                        // A null popularity shows empty text.
                        view.hdm_Info_withdrawable_amt_Text.text = details.data.popularity ?? "";
                        // The "#.########" format shows up to eight decimals, with no trailing
                        // zeros and no leading zero: 12.5 gives 12.5, 0.5 gives .5, and 0 gives
                        // nothing after the label.
                        view.hdm_Info_total_bonus_tab_b_Text.text = "总奖金：" + details.data.prizeMoney.ToString("#.########");

                        // 数据仓库
                        dataTabB = new();
                        for (int i = 0; i < details.data.timeLimitedPos.Length; ++i)
                        {
                            dataTabB.Add(DataMapTabB(details.data.timeLimitedPos[i]));
                        }
                        listTabB.Init(itemPrefabTabB, 15, dataTabB.Count, 10, SetItemCallbackTabB);
                        listTabB.m_scrollView.content.anchoredPosition += Vector2.up;
                    }
                    else 
                    { 
                        ToolFunc.ShowSmartTip(details.msg);
                    }
                }
            );
        else
        {
            // 清理倒计时协程
            if (tabBCountDownCo != null)
                StopCoroutine(tabBCountDownCo);
            tabBCountDownCo = null;
        }
    }

    /// <summary>
    /// 请求TabC福利数据
    /// </summary>
    /// <param name="isOn"></param>
    private void TabC(bool isOn)
    {
        // Tab C ignores switch-off because it has no coroutine to stop.
        if (isOn == true)
        {
            HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestWelfare>(
                string.Format("/task/welfare"),
                (result) =>
                {
                    var details = (MessageProtocol.Receive.QuestWelfare)result;
                    if (details.code == 200)
                    {
                        view.hdm_Info_user_name_tab_c_Text.text = details.data.name;
                        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_c_Image, details.data.heardImg));
                        // Example: lightUp 3 and allCount 10 show 已点亮图鉴：3/10.
                        view.hdm_Info_deck_collection_tab_c_Text.text = string.Format("已点亮图鉴：{0}/{1}", details.data.lightUp, details.data.allCount);


                        // 数据仓库
                        dataTabC = new();
                        for (int i = 0; i < details.data.achievementPos.Length; ++i)
                        {
                            dataTabC.Add(DataMapTabC(details.data.achievementPos[i]));
                        }
                        listTabC.Init(itemPrefabTabC, 15, dataTabC.Count, 20, SetItemCallbackTabC);
                        listTabC.m_scrollView.content.anchoredPosition += Vector2.up;
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(details.msg);
                    }
                }
            );
        }



    }

    /// <summary>
    /// tabB倒数读数
    /// </summary>
    /// <returns></returns>
    IEnumerator TabBCountDown()
    {
        // Ticks once a second until play stops or TabB(false) stops the coroutine; nothing else
        // ends the loop.
        while (Application.isPlaying)
        {
            // Remaining time is measured against DateTime.Now on each tick. Example: 1 day, 2 h, 5
            // min and 9 s left shows 1天 2:5:9, because the parts are not zero-padded.
            var tspan = tabBCountDownEnd.Subtract(DateTime.Now);
            view.hdm_Info_bouns_count_down_tab_b_Text.text = string.Format(
                    "{0}天 {1}:{2}:{3}",
                    tspan.Days, tspan.Hours, tspan.Minutes, tspan.Seconds);

            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// 成就任务数据映射
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    QuestDataAchievement DataMapTabA(MessageProtocol.Receive.QuestAchievementData d)
    {
        // Server fields map onto local names: finishCount is the progress, conditionOne the
        // target, and count and typeId the reward amount and reward icon id. isReceive is cast
        // straight to the state enum, so its numbers must match that enum's values.
        return new QuestDataAchievement()
        {
            id = d.id,
            questType = d.type,
            name = d.taskName,
            progress = d.finishCount,
            maxProgress = d.conditionOne,
            rewardCnt = d.count,
            rewardIconId = d.typeId,
            state = (QuestDataAchievement.QuestDataAchievementState)d.isReceive
        };
    }

    /// <summary>
    /// 限时任务数据映射
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    QuestDataTimeLimit DataMapTabB(MessageProtocol.Receive.QuestTimeLimitedDataQuestItem d)
    {
        // Same mapping as DataMapTabA, plus a second progress pair from finishCountTwo and
        // conditionTwo; here the reward id goes into rewardItemId.
        return new QuestDataTimeLimit()
        {
            id = d.id,
            name = d.taskName,
            progressA = d.finishCount,
            maxProgressA = d.conditionOne,
            progressB = d.finishCountTwo,
            maxProgressB = d.conditionTwo,
            rewardCnt = d.count,
            rewardItemId = d.typeId,
            state = (QuestDataTimeLimit.QuestDataTimeLimitState)d.isReceive
        };
    }

    /// <summary>
    /// 福利任务数据映射
    /// </summary>
    /// <param name="d"></param>
    /// <returns></returns>
    QuestDataWelfare DataMapTabC(MessageProtocol.Receive.QuestWelfareDataQuestItem d)
    {
        // Same field mapping as DataMapTabA, into the welfare quest type.
        return new QuestDataWelfare()
        {
            id = d.id,
            name = d.taskName,
            progress = d.finishCount,
            maxProgress = d.conditionOne,
            rewardCnt = d.count,
            rewardIconId = d.typeId,
            state = (QuestDataWelfare.QuestDataWelfareState)d.isReceive
        };
    }

    #endregion

    #region 数据处理
    private void UpdateUI()
    {
        var bal = bagData?.GetValue(PRODUCT_ID)?.popularity ?? 0;

        // Avatars and names for tabs B and C start from the local UserData; the tab responses
        // replace them when they arrive.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, UserData.userData.headImg));
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_c_Image, UserData.userData.headImg));
        view.hdm_Info_user_name_tab_b_Text.text = UserData.userData.name;
        view.hdm_Info_user_name_tab_c_Text.text = UserData.userData.name;
        // tab-a 请求后刷新
        var tabAReward1 = dataTabA?.Where(d => 
            d.rewardIconId == 12 
            && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
            .Sum(d => d.rewardCnt) ?? 0;
        var tabAReward2 = dataTabA?.Where(d => 
            d.rewardIconId == 1 
            && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
            .Sum(d => d.rewardCnt) ?? 0;
        view.hdm_Info_total_reward_tab_a_Text.text = string.Format("已获得成就奖励：{0}元+{1}金锭", tabAReward1, tabAReward2);
        // Lists are rebuilt only for tabs whose data has loaded, so the row callbacks never index
        // into a null list.
        if (dataTabA != null)
            listTabA.Init(itemPrefabTabA, 15, dataTabA.Count, 20, SetItemCallbackTabA);
        // tab-b 请求后刷新
        if (dataTabB != null)
            listTabB.Init(itemPrefabTabB, 15, dataTabB.Count, 20, SetItemCallbackTabB);

        // tab-c 请求后刷新
        if (dataTabC != null)
            listTabC.Init(itemPrefabTabC, 15, dataTabC.Count, 20, SetItemCallbackTabC);


    }
    #endregion

    #region UI事件
    private void ScorllValueChangedEvent(Vector2 v2)
    {

    }

    private void SetData()
    {

    }

    /// <summary>
    /// Row filler for tab A, called with the row Transform and its index into dataTabA; it finds
    /// children by path, so the prefab must contain every name used here.
    /// </summary>
    private void SetItemCallbackTabA(Transform child, int idx)
    {
        var d = dataTabA[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;
        child.Find("Slider").GetComponent<Slider>().value = d.progress / d.maxProgress;
        // The text beside the slider shows the raw pair, for example 3/10.
        child.Find("Slider/info_progress").GetComponent<Text>().text = string.Format("{0}/{1}", d.progress, d.maxProgress);
        child.Find("icon_reward").GetComponent<Image>().sprite = d.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = string.Format("+{0}", d.rewardCnt);

        var claim = child.Find("state_claim_reward");
        var inPrgs = child.Find("state_in_progress");
        var clmd = child.Find("state_claimed");
        // All three state panels are hidden first, then only the one matching d.state is shown; a
        // state outside the three cases leaves the row with none.
        claim.gameObject.SetActive(false);
        inPrgs.gameObject.SetActive(false);
        clmd.gameObject.SetActive(false);

        if (d.state == QuestDataAchievement.QuestDataAchievementState.CanClaim)
        {
            claim.gameObject.SetActive(true);
            var clickArea = claim.Find("btn_claim_reward").GetComponent<Button>();
            // Listeners are cleared before adding, so a row set up again does not send several
            // claim requests per click.
            clickArea.onClick.RemoveAllListeners();
            clickArea.onClick.AddListener(() =>
            {
                // 领取任务奖励
                HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestClaimReward>(
                    string.Format("/task/receive?id={0}", d.id),
                    (result) =>
                    {
                        var details = (MessageProtocol.Receive.QuestClaimReward)result;
                        if (details.code == 200)
                        {
                            // On success the entry is marked Claimed and the reward popup gets the
                            // icon id and count. The tab is then re-requested so its list is
                            // rebuilt, and UpdateUI refreshes the totals and the other loaded
                            // lists.
                            d.state = QuestDataAchievement.QuestDataAchievementState.Claimed;
                            UIAssets.Hdm_GeneralRewardView.Item1.ShowUI((d.rewardIconId, d.rewardCnt));
                            TabA(true);
                            UpdateUI();
                        }
                        else
                        {
                            ToolFunc.ShowSmartTip(details.msg);
                        }
                    }
                );
            });
        }
        else if (d.state == QuestDataAchievement.QuestDataAchievementState.NotFinished)
        {
            inPrgs.gameObject.SetActive(true);
        }
        else if (d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
        {
            clmd.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Row filler for tab B; besides the title and reward, it shows two progress pairs as toggles,
    /// each ticked once progress reaches its target: 3/3 is on, 2/3 is off.
    /// </summary>
    private void SetItemCallbackTabB(Transform child, int idx)
    {
        var d = dataTabB[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;
        child.Find("icon_reward").GetComponent<Image>().sprite = d.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = string.Format("+{0}", d.rewardCnt);

        var tglA = child.Find("toggles/toggle_show_invite_friends").GetComponent<Toggle>();
        var lbA = child.Find("toggles/toggle_show_invite_friends/Label").GetComponent<Text>();
        var tglB = child.Find("toggles/toggle_show_watch_ad").GetComponent<Toggle>();
        var lbB = child.Find("toggles/toggle_show_watch_ad/Label").GetComponent<Text>();
        lbA.text = string.Format("邀请好友：{0}/{1}", d.progressA, d.maxProgressA);
        lbB.text = string.Format("看满视频：{0}/{1}", d.progressB, d.maxProgressB);
        tglA.isOn = d.progressA >= d.maxProgressA;
        tglB.isOn = d.progressB >= d.maxProgressB;


        var claim = child.Find("state_claim_reward");
        var inPrgs = child.Find("state_in_progress");
        var clmd = child.Find("state_claimed");
        claim.gameObject.SetActive(false);
        inPrgs.gameObject.SetActive(false);
        clmd.gameObject.SetActive(false);

        if (d.state == QuestDataTimeLimit.QuestDataTimeLimitState.CanClaim)
        {
            claim.gameObject.SetActive(true);
            var clickArea = claim.Find("btn_claim_reward").GetComponent<Button>();
            clickArea.onClick.RemoveAllListeners();
            clickArea.onClick.AddListener(() =>
            {
                // 领取任务奖励
                HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestClaimReward>(
                    string.Format("/task/receive?id={0}", d.id),
                    (result) =>
                    {
                        var details = (MessageProtocol.Receive.QuestClaimReward)result;
                        if (details.code == 200)
                        {
                            // Unlike tab A, a tab B or C claim shows no reward popup; it marks the
                            // row Claimed, re-requests the tab and calls UpdateUI.
                            d.state = QuestDataTimeLimit.QuestDataTimeLimitState.Claimed;
                            TabB(true);
                            UpdateUI();
                        }
                        else
                        {
                            ToolFunc.ShowSmartTip(details.msg);
                        }
                    }
                );
            });
        }
        else if (d.state == QuestDataTimeLimit.QuestDataTimeLimitState.NotFinished)
        {
            inPrgs.gameObject.SetActive(true);
        }
        else if (d.state == QuestDataTimeLimit.QuestDataTimeLimitState.Claimed)
        {
            clmd.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Row filler for tab C, laid out like tab A, but the reward text reads as a daily amount, for
    /// example 每日领+5.
    /// </summary>
    private void SetItemCallbackTabC(Transform child, int idx)
    {
        var d = dataTabC[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;

        var sld = child.Find("Slider").GetComponent<Slider>();
        var lb1 = child.Find("Slider/info_progress").GetComponent<Text>();
        var img = child.Find("icon_reward").GetComponent<Image>();
        var lb2 = child.Find("icon_reward/info_reward").GetComponent<Text>();
        sld.value = d.progress / d.maxProgress;
        lb1.text = string.Format("{0}/{1}", d.progress, d.maxProgress);
        img.sprite = d.rewardIcon;
        lb2.text = string.Format("每日领+{0}", d.rewardCnt);


        var claim = child.Find("state_claim_reward");
        var inPrgs = child.Find("state_in_progress");
        var clmd = child.Find("state_claimed");
        claim.gameObject.SetActive(false);
        inPrgs.gameObject.SetActive(false);
        clmd.gameObject.SetActive(false);

        if (d.state == QuestDataWelfare.QuestDataWelfareState.CanClaim)
        {
            claim.gameObject.SetActive(true);
            var clickArea = claim.Find("btn_claim_reward").GetComponent<Button>();
            clickArea.onClick.RemoveAllListeners();
            clickArea.onClick.AddListener(() =>
            {
                // 领取任务奖励
                HttpInformationManager.OnGetRequest<MessageProtocol.Receive.QuestClaimReward>(
                    string.Format("/task/receive?id={0}", d.id),
                    (result) =>
                    {
                        var details = (MessageProtocol.Receive.QuestClaimReward)result;
                        if (details.code == 200)
                        {
                            d.state = QuestDataWelfare.QuestDataWelfareState.Claimed;
                            TabC(true);
                            UpdateUI();
                        }
                        else
                        {
                            ToolFunc.ShowSmartTip(details.msg);
                        }
                    }
                );
            });
        }
        else if (d.state == QuestDataWelfare.QuestDataWelfareState.NotFinished)
        {
            inPrgs.gameObject.SetActive(true);
        }
        else if (d.state == QuestDataWelfare.QuestDataWelfareState.Claimed)
        {
            clmd.gameObject.SetActive(true);
        }
    }
    private void SetItemCallback(Transform child, int idx)
    {
        var info = data[idx];
    }
    private void BtnA()
    {

    }
    private void BtnB()
    {

    }
    private void BtnC() { }
    private void IslandList(bool isOn)
    {

    }

    private void ShowRecord()
    {

    }

    private void ShowHowToPlay()
    {

    }

    private void ShowWithdrawView()
    {
        UIAssets.Hdm_WithdrawView.Item1.ShowUI();
    }


    /// <summary>
    /// 关闭自身
    /// </summary>
    /// <param name="toMainView"></param>
    private void CloseSelf(bool toMainView)
    {
        // CloseAE gets a callback that destroys this UI, so teardown waits until closing has
        // finished.
        UIAssets.Hdm_QuestView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_QuestView.Item1.DestroyUI();
        });
    }
    #endregion
}
