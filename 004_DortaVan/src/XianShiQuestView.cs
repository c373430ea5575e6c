/*
 * Shows a three-tab quest panel where each tab fetches its rows over HTTP when its toggle turns
 * on. Each response is mapped into a view-model list that feeds an InfinityScrollList through a
 * per-row callback. OnInitData picks the starting tab, and OnDisplay wires the buttons and
 * toggles, then after a delay re-fires the chosen toggle so its fetch runs. A claim button in a
 * row sends a receive request, marks that row claimed, fetches the tab again and reruns UpdateUI.
 * The tab lists and the backpack cache are static, so they outlive a single open of the view and
 * UpdateUI can render them before new data arrives.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol;
using Newtonsoft.Json.Linq;
using Unity.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using MessageProtocol.Receive;

public class XianShiQuestView : IUIDisplayLife, IEventListener
{
    private const int MACHINE_TYPE = 1;
    private const int PRODUCT_ID = 2;
    private const MachineData.Buildings BUILDING_TYPE = MachineData.Buildings.BuZhuang;
    private const MachineData.Buildings NEXT_BUILDING_TYPE = MachineData.Buildings.ShiCaiFang;
    private const MachineData.Buildings PREV_BUILDING_TYPE = MachineData.Buildings.YuShan;

    private string TO_TARGEET_A = "成衣铺";

    private DortaVan.UIFrame.AutoXianShiQuestView view;

    private InfinityScrollList list;
    private InfinityScrollList listTabA;
    private InfinityScrollList listTabB;
    private InfinityScrollList listTabC;
    public GameObject itemPrefab;
    public GameObject itemPrefabTabA;
    public GameObject itemPrefabTabB;
    public GameObject itemPrefabTabC;
    MapCamera mapCamera;

    private int tabIdx;

    /// <summary>
    /// Backpack entries keyed by each entry's type, filled only in OnMessage, where an entry with
    /// an existing key overwrites the old one. Being static, the cache persists across instances of
    /// this view.
    /// </summary>
    private static Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new();

    private int OwnItemId { get; set; }
    private int OwnItemCnt { get; set; }

    /// <summary>
    /// Each list stays null until its tab's first successful fetch and is replaced whole on every
    /// later fetch. The row callbacks index whichever list is current, and UpdateUI skips a list
    /// that is still null.
    /// </summary>
    private static List<QuestDataAchievement> dataTabA;
    private static List<QuestDataTimeLimit> dataTabB;
    private static List<QuestDataWelfare> dataTabC;
    private DortaVan.UIFrame.UIDisplayBehavior NEXT_BUILDING_VIEW { get => UIAssets.Hdm_ShiCaiFangView.Item1; }
    private DortaVan.UIFrame.UIDisplayBehavior PREV_BUILDING_VIEW { get => UIAssets.Hdm_KuangChangView.Item1; }
    private Dictionary<int, int> MENKE_ENERGYITEM_MAP = new Dictionary<int, int>()
    {
        { 1, 5 },
        { 2, 6 },
    };

    /// <summary>
    /// Runs the callback at once, so the caller's follow-up happens without waiting on any closing
    /// step.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        action.Invoke();
    }

    /// <summary>
    /// The first argument, if present, is cast to int as the tab index; with no arguments tab A (0)
    /// is used. For example, initData {1} selects tab B. An index outside 0..2 falls back to tab A
    /// in OnDisplay.
    /// </summary>
    public override void OnInitData(params object[] initData)
    {
        if (initData.Length == 0)
        {
            tabIdx = 0;
            return;
        }
        tabIdx = (int)initData[0];
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_XianShiQuestView.Item2;

        // Clearing listeners before adding keeps a repeated OnDisplay from stacking duplicate
        // handlers on the same button or toggle.
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(() => CloseSelf(true));
        // New scroll lists are built on each display, replacing any from an earlier display, so
        // later Init calls target the current ScrollRects.
        listTabA = new InfinityScrollList(view.hdm_Svc_tab_a_ScrollRect);
        listTabB = new InfinityScrollList(view.hdm_Svc_tab_b_ScrollRect);
        listTabC = new InfinityScrollList(view.hdm_Svc_tab_c_ScrollRect);
        view.hdm_Btn_shi_wan_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_shi_wan_Button.onClick.AddListener(ShiWan);
        view.hdm_Tab_a_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_a_Toggle.onValueChanged.AddListener(TabA);
        view.hdm_Tab_b_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_b_Toggle.onValueChanged.AddListener(TabB);
        view.hdm_Tab_c_Toggle.onValueChanged.RemoveAllListeners();
        view.hdm_Tab_c_Toggle.onValueChanged.AddListener(TabC);

        // Any tabIdx other than 1 or 2 resolves to the tab A toggle.
        Toggle selectedTab = tabIdx switch
        {
            0 => view.hdm_Tab_a_Toggle,
            1 => view.hdm_Tab_b_Toggle,
            2 => view.hdm_Tab_c_Toggle,
            _ => view.hdm_Tab_a_Toggle,
        };
        // Unity's Toggle only raises onValueChanged when the value actually changes. Switching off
        // and then on makes the handler run with true even if the toggle was already on, which
        // starts that tab's fetch. The off step also reaches TabB(false), which stops any running
        // countdown. UpdateUI then renders from the cached static lists, which may still be null
        // on the first open.
        ToolFunc.DelayFunc(0.5f, () =>
        {
            selectedTab.isOn = false;
            selectedTab.isOn = true;
            UpdateUI();
        });
        view.hdm_Btn_withdraw_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_withdraw_Button.onClick.AddListener(ShowWithdrawView);
        view.hdm_Btn_invite_friends_tab_b_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_ShareView.Item1.ShowUI();
        });
    }

    void OnEnable()
    {
    }

    void OnDisable()
    {
    }

    /// <summary>
    /// No event id is handled; every id falls through to default.
    /// </summary>
    public void HandleEvent(string eventId, IEventArgs args)
    {
        switch (eventId)
        {
            default:
                break;
        }
    }

    /// <summary>
    /// 界面交互消息的处理: 由UIFrameMessageStruct.uiMessageID和MsgEnum指定消息类型，通过UIFrameMessageStruct.messageData和MessageProtocol内的结构定义进行消息传递
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        // For a backpack response, each entry is stored under its type, and a later entry with the
        // same type wins. Machine definitions are requested afterwards even when the data array is
        // empty.
        switch (message.uiMessageID)
        {
            case MsgEnum.GetBackPackData:
                var backpackInfo = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
                for (var i = 0; i < backpackInfo.data.Length; ++i)
                {
                    var data = backpackInfo.data[i];
                    bagData[data.type] = data;
                }
                MessageSend.SendGetMachineDefs();
                break;
            default:
                break;
        }
    }

    void OnConfrim()
    {
    }

    void ShiWan()
    {
        ToolFunc.ShowSmartTip("暂未开放");
    }

    /// <summary>
    /// Only the switch-on edge does work. On code 200 the achievement list is rebuilt from scratch
    /// and the scroll list is re-initialised. Any other code shows the server's message and leaves
    /// the previous dataTabA in place.
    /// </summary>
    void TabA(bool isOn)
    {
        if (isOn)
        {
            HttpInformationManager.OnGetRequest<QuestAchievement>($"/task/achievement?code={UserData.wxCode}", (result) =>
            {
                var data = (QuestAchievement)result;
                if (data.code == 200)
                {
                    dataTabA = new();
                    for (var i = 0; i < data.data.Length; ++i)
                    {
                        dataTabA.Add(DataMapTabA(data.data[i]));
                    }
                    listTabA.Init(itemPrefabTabA, 15, dataTabA.Count, 20, SetItemCallbackTabA);
                    listTabA.m_scrollView.content.anchoredPosition += Vector2.up;
                }
                else
                {
                    ToolFunc.ShowSmartTip(data.msg);
                }
            });
        }
    }

    /// <summary>
    /// The handle is non-null only while the countdown coroutine runs. The end time is a field, so
    /// the running coroutine reads each new value on its next tick without restarting.
    /// </summary>
    Coroutine tabBCountDownCo;
    DateTime tabBCountDownEnd;
    void TabB(bool isOn)
    {
        if (isOn)
        {
            HttpInformationManager.OnGetRequest<QuestTimeLimited>($"/task/timeLimited", (result) =>
            {
                var data = (QuestTimeLimited)result;
                if (data.code == 200)
                {
                    tabBCountDownEnd = ToolFunc.ConvertTimestampToDateTime(data.data.endTime);
                    // Later successful fetches only update tabBCountDownEnd, so at most one
                    // countdown runs at a time.
                    if (tabBCountDownCo == null)
                    {
                        tabBCountDownCo = StartCoroutine(TabBCountDown());
                    }
                    view.hdm_Info_user_name_tab_b_Text.text = data.data.name;
                    StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, data.data.heardImg));
                    view.hdm_Info_accumulate_gain_tab_b_Text.text = $"累计获得：{data.data.accumulatedGains}";
                    view.hdm_Info_withdrawable_amt_Text.text = $"{data.data.popularity}";
                    // The "#.########" format prints up to eight decimals with no trailing zeros
                    // and no leading zero. For example, 12.5 gives "12.5", 0.05 gives ".05", and 0
                    // gives an empty string.
                    view.hdm_Info_total_bonus_tab_b_Text.text = "总奖金：" + data.data.prizeMoney.ToString("#.########");

                    dataTabB = new();
                    for (var i = 0; i < data.data.timeLimitedPos.Length; ++i)
                    {
                        dataTabB.Add(DataMapTabB(data.data.timeLimitedPos[i]));
                    }
                    listTabB.Init(itemPrefabTabB, 15, dataTabB.Count, 10, SetItemCallbackTabB);
                    listTabB.m_scrollView.content.anchoredPosition += Vector2.up;
                }
                else
                {
                    ToolFunc.ShowSmartTip(data.msg);
                }
            });
        }
        else
        {
            // Stopping the coroutine and clearing the handle lets the next switch-on start a fresh
            // countdown.
            if (tabBCountDownCo != null)
            {
                StopCoroutine(tabBCountDownCo);
            }
            tabBCountDownCo = null;
        }
    }

    void TabC(bool isOn)
    {
        if (isOn)
        {
            // Follows the same fetch, map and Init sequence as tab A, adding the unlocked and
            // total counts for the header text.
            HttpInformationManager.OnGetRequest<QuestWelfare>($"/task/welfare", (result) =>
            {
                var data = (QuestWelfare)result;
                if (data.code == 200)
                {
                    view.hdm_Info_user_name_tab_b_Text.text = data.data.name;
                    StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, data.data.heardImg));
                    view.hdm_Info_deck_collection_tab_c_Text.text = $"已点亮图鉴：{data.data.lightUp}/{data.data.allCount}";
                    dataTabC = new();
                    for (var i = 0; i < data.data.achievementPos.Length; ++i)
                    {
                        dataTabC.Add(DataMapTabC(data.data.achievementPos[i]));
                    }
                    listTabC.Init(itemPrefabTabC, 15, dataTabC.Count, 20, SetItemCallbackTabC);
                    listTabC.m_scrollView.content.anchoredPosition += Vector2.up;
                }
                else
                {
                    ToolFunc.ShowSmartTip(data.msg);
                }
            });
        }
    }

    /// <summary>
    /// Ticks once a second, computing the remaining time against the local clock. Fields are not
    /// zero-padded, so 1 day 2 h 5 min 9 s shows as "1天 2:5:9". The loop ends only when play stops
    /// or TabB(false) stops it. Past the end time, every component comes out negative.
    /// </summary>
    IEnumerator TabBCountDown()
    {
        while (Application.isPlaying)
        {
            TimeSpan remainingTime = tabBCountDownEnd.Subtract(DateTime.Now);
            view.hdm_Info_bouns_count_down_tab_b_Text.text = $"{remainingTime.Days}天 {remainingTime.Hours}:{remainingTime.Minutes}:{remainingTime.Seconds}";
            yield return new WaitForSeconds(1);
        }
    }
    /// <summary>
    /// The server's isReceive is cast straight to the state enum, so its numeric codes must match
    /// the enum's values. The reward id comes from typeId, which UpdateUI sums by.
    /// </summary>
    QuestDataAchievement DataMapTabA(QuestAchievementData d)
    {
        return new()
        {
            id = d.id,
            questType = d.type,
            name = d.taskName,
            progress = d.finishCount,
            maxProgress = d.conditionOne,
            rewardCnt = d.count,
            rewardIconId = d.typeId,
            state = (QuestDataAchievement.QuestDataAchievementState)d.isReceive,
        };
    }

    /// <summary>
    /// Carries two independent progress pairs. The A pair feeds the invite-friends toggle and the B
    /// pair feeds the watch-ad toggle in SetItemCallbackTabB.
    /// </summary>
    QuestDataTimeLimit DataMapTabB(QuestTimeLimitedDataQuestItem d)
    {
        return new()
        {
            id = d.id,
            name = d.taskName,
            progressA = d.finishCount,
            maxProgressA = d.conditionOne,
            progressB = d.finishCountTwo,
            maxProgressB = d.conditionTwo,
            rewardCnt = d.count,
            rewardItemId = d.typeId,
            state = (QuestDataTimeLimit.QuestDataTimeLimitState)d.isReceive,
        };
    }

    /// <summary>
    /// Same shape as the tab A mapping, with the state cast into the welfare enum.
    /// </summary>
    QuestDataWelfare DataMapTabC(QuestWelfareDataQuestItem d)
    {
        return new()
        {
            id = d.id,
            name = d.taskName,
            progress = d.finishCount,
            maxProgress = d.conditionOne,
            rewardCnt = d.count,
            rewardIconId = d.typeId,
            state = (QuestDataWelfare.QuestDataWelfareState)d.isReceive,
        };
    }

    void UpdateUI()
    {
        // Reads the backpack entry keyed 2, with null passed as the fallback. The null-conditional
        // chain yields 0 when nothing comes back.
        double withdrawableAmt = bagData?.GetValue(2, null)?.popularity ?? 0;
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, UserData.userData.headImg));
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_c_Image, UserData.userData.headImg));
        view.hdm_Info_user_name_tab_b_Text.text = UserData.userData.name;
        view.hdm_Info_user_name_tab_c_Text.text = UserData.userData.name;

        // Sums reward counts of claimed achievement rows only, grouped by rewardIconId 12 and 1,
        // and gives 0 when dataTabA is null. For example, claimed rows (12, 3), (12, 2) and (1,
        // 50) give 5 and 50, while unclaimed rows add nothing.
        var totalAchievementRewardDollar = dataTabA?.Where(d => d.rewardIconId == 12 && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
            .Select(d => d.rewardCnt)
            .Sum() ?? 0;
        var totalAchievementRewardYuanBao = dataTabA?.Where(d => d.rewardIconId == 1 && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
            .Select(d => d.rewardCnt)
            .Sum() ?? 0;
        view.hdm_Info_total_reward_tab_a_Text.text = $"已获得成就奖励：{totalAchievementRewardDollar}元+{totalAchievementRewardYuanBao}金锭";


        // Rebuilds each list that has been fetched at least once, so after a claim the rows redraw
        // from the locally updated state.
        if (dataTabA != null)
        {
            listTabA.Init(itemPrefabTabA, 15, dataTabA.Count, 20, SetItemCallbackTabA);
        }
        if (dataTabB != null)
        {
            listTabB.Init(itemPrefabTabB, 15, dataTabB.Count, 20, SetItemCallbackTabB);
        }
        if (dataTabC != null)
        {
            listTabC.Init(itemPrefabTabC, 15, dataTabC.Count, 20, SetItemCallbackTabC);
        }
    }

    void ScorllValueChangedEvent(Vector2 v2)
    {
    }

    void SetData()
    {
    }

    /// <summary>
    /// InfinityScrollList calls this for each row it shows, passing the row's transform and an
    /// index that must lie within dataTabA. The row prefab must contain every child path looked up
    /// here. All three state panels are hidden first so a reused row doesn't keep the previous
    /// row's panel. A state matching none of the three branches leaves all of them hidden.
    /// </summary>
    void SetItemCallbackTabA(Transform child, int idx)
    {
        var data = dataTabA[idx];
        child.Find("title").GetComponent<Text>().text = data.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = data.questIcon;
        child.Find("Slider").GetComponent<Slider>().value = data.progress / data.maxProgress;
        child.Find("Slider/info_progress").GetComponent<Text>().text = $"{data.progress}/{data.maxProgress}";
        child.Find("icon_reward").GetComponent<Image>().sprite = data.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = $"+{data.rewardCnt}";
        Transform stateClaimReward = child.Find("state_claim_reward");
        Transform stateInProgress = child.Find("state_in_progress");
        Transform stateClaimed = child.Find("state_claimed");
        stateClaimReward.gameObject.SetActive(false);
        stateInProgress.gameObject.SetActive(false);
        stateClaimed.gameObject.SetActive(false);
        if (data.state == QuestDataAchievement.QuestDataAchievementState.CanClaim)
        {
            stateClaimReward.gameObject.SetActive(true);
            var btn = stateClaimReward.Find("btn_claim_reward").GetComponent<Button>();
            // A reused row would otherwise keep the earlier row's claim handler. The new lambda
            // captures this row's data object.
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={data.id}", (result) =>
                {
                    var claimResult = (QuestClaimReward)result;
                    if (claimResult.code == 200)
                    {
                        // The state is set on the shared object, so the UpdateUI call below
                        // already counts this reward before the refetch replaces dataTabA.
                        data.state = QuestDataAchievement.QuestDataAchievementState.Claimed;
                        UIAssets.Hdm_GeneralRewardView.Item1.ShowUI((data.rewardIconId, data.rewardCnt));
                        TabA(true);
                        UpdateUI();
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(claimResult.msg);
                    }
                });
            });
        }
        else if (data.state == QuestDataAchievement.QuestDataAchievementState.NotFinished)
        {
            stateInProgress.gameObject.SetActive(true);
        }
        else if (data.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
        {
            stateClaimed.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Shows two condition toggles instead of a slider. Only the not-finished state gets an active
    /// button, which opens the share view.
    /// </summary>
    void SetItemCallbackTabB(Transform child, int idx)
    {
        var data = dataTabB[idx];
        child.Find("title").GetComponent<Text>().text = data.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = data.questIcon;
        child.Find("icon_reward").GetComponent<Image>().sprite = data.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = $"+{data.rewardCnt}";
        var toggleInviteFriends = child.Find("toggles/toggle_show_invite_friends").GetComponent<Toggle>();
        var labelInviteFriends = child.Find("toggles/toggle_show_invite_friends/Label").GetComponent<Text>();
        var toggleWatchAD = child.Find("toggles/toggle_show_watch_ad").GetComponent<Toggle>();
        var labelWatchAD = child.Find("toggles/toggle_show_watch_ad/Label").GetComponent<Text>();
        labelInviteFriends.text = $"邀请好友：{data.progressA}/{data.maxProgressA}";
        labelWatchAD.text = $"看满视频：{data.progressB}/{data.maxProgressB}";
        // A toggle is on once its progress reaches or passes its target. For example, 3/3 turns it
        // on and 2/3 leaves it off.
        toggleInviteFriends.isOn = data.progressA >= data.maxProgressA;
        toggleWatchAD.isOn = data.progressB >= data.maxProgressB;
        Transform stateClaimReward = child.Find("state_claim_reward");
        Transform stateInProgress = child.Find("state_in_progress");
        Transform stateClaimed = child.Find("state_claimed");
        stateClaimReward.gameObject.SetActive(false);
        stateInProgress.gameObject.SetActive(false);
        stateClaimed.gameObject.SetActive(false);
        if (data.state == QuestDataTimeLimit.QuestDataTimeLimitState.CanClaim)
        {
            stateClaimReward.gameObject.SetActive(true);
            var btn = stateClaimReward.Find("btn_claim_reward").GetComponent<Button>();
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={data.id}", (result) =>
                {
                    var claimResult = (QuestClaimReward)result;
                    if (claimResult.code == 200)
                    {
                        data.state = QuestDataTimeLimit.QuestDataTimeLimitState.Claimed;
                        GameManager.instance.FixRefAllRedDot();
                        TabB(true);
                        UpdateUI();
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(claimResult.msg);
                    }
                });
            });
        }
        else if (data.state == QuestDataTimeLimit.QuestDataTimeLimitState.NotFinished)
        {
            stateInProgress.gameObject.SetActive(true);
            var btn = stateInProgress.Find("btn_in_progress").GetComponent<Button>();
            // The button is forced interactable here, so it works whatever state the reused row
            // was left in.
            btn.interactable = true;
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                UIAssets.Hdm_ShareView.Item1.ShowUI();
            });
        }
        else if (data.state == QuestDataTimeLimit.QuestDataTimeLimitState.Claimed)
        {
            stateClaimed.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Same row pattern as tab A, with the reward text marked as daily. A successful claim only
    /// refetches and redraws, with no reward popup or red-dot refresh.
    /// </summary>
    void SetItemCallbackTabC(Transform child, int idx)
    {
        var data = dataTabC[idx];
        child.Find("title").GetComponent<Text>().text = data.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = data.questIcon;
        var sliderProgress = child.Find("Slider").GetComponent<Slider>();
        var txtSliderProgress = child.Find("Slider/info_progress").GetComponent<Text>();
        var imgReward = child.Find("icon_reward").GetComponent<Image>();
        var txtReward = child.Find("icon_reward/info_reward").GetComponent<Text>();
        sliderProgress.value = data.progress / data.maxProgress;
        txtSliderProgress.text = $"{data.progress}/{data.maxProgress}";
        imgReward.sprite = data.rewardIcon;
        txtReward.text = $"每日领+{data.rewardCnt}";
        Transform stateClaimReward = child.Find("state_claim_reward");
        Transform stateInProgress = child.Find("state_in_progress");
        Transform stateClaimed = child.Find("state_claimed");
        stateClaimReward.gameObject.SetActive(false);
        stateInProgress.gameObject.SetActive(false);
        stateClaimed.gameObject.SetActive(false);
        if (data.state == QuestDataWelfare.QuestDataWelfareState.CanClaim)
        {
            stateClaimReward.gameObject.SetActive(true);
            var btn = stateClaimReward.Find("btn_claim_reward").GetComponent<Button>();
            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={data.id}", (result) =>
                {
                    var claimResult = (QuestClaimReward)result;
                    if (claimResult.code == 200)
                    {
                        data.state = QuestDataWelfare.QuestDataWelfareState.Claimed;
                        TabC(true);
                        UpdateUI();
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(claimResult.msg);
                    }
                });
            });
        }
        else if (data.state == QuestDataWelfare.QuestDataWelfareState.NotFinished)
        {
            stateInProgress.gameObject.SetActive(true);
        }
        else if (data.state == QuestDataWelfare.QuestDataWelfareState.Claimed)
        {
            stateClaimed.gameObject.SetActive(true);
        }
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
    void IslandList(bool isOn)
    {
    }
    void ShowRecord()
    {
    }
    void ShowHowToPlay()
    {
    }
    void ShowWithdrawView()
    {
        UIAssets.Hdm_WithdrawView.Item1.ShowUI();
    }
    /// <summary>
    /// DestroyUI runs from inside the close callback, so the view is destroyed only after the close
    /// call has run that callback.
    /// </summary>
    void CloseSelf(bool toMainView)
    {
        UIAssets.Hdm_XianShiQuestView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_XianShiQuestView.Item1.DestroyUI();
        });
    }
}
