/*
 * Shows a three-tab quest panel: achievements, time-limited quests and welfare quests. Turning a
 * tab's toggle on fetches that tab's list from a server endpoint, maps each server record into a
 * client quest record held in a static list, and hands the count plus a row callback to a
 * virtualized scroll list. OnInitData picks the starting tab, and OnDisplay must run before any
 * handler because it binds the view and builds the lists. Each claim button calls the receive
 * endpoint, marks the row claimed, refetches its tab and calls UpdateUI. Tab B also runs a
 * once-per-second countdown coroutine, and backpack messages fill a static dictionary keyed by
 * item type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DortaVan.UIFrame;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Profiling;
using UnityEngine.UI;
using MessageProtocol.Receive;

/// <summary>
/// Implements both the UI display lifecycle and the event listener contract; the event handler and
/// the enable/disable hooks are empty, so all work is driven by OnInitData, OnDisplay, OnMessage
/// and the UI callbacks.
/// </summary>
public class ChengJiuQuestView : IUIDisplayLife, IEventListener
{
    /// <summary>
    /// Generated widget bindings, assigned in OnDisplay; every handler below reads widgets through
    /// it.
    /// </summary>
    private AutoChengJiuQuestView view;

    private InfinityScrollList list;
    /// <summary>
    /// One virtualized list per tab, rebuilt on every OnDisplay around that tab's scroll rect, so
    /// rows from an earlier display are not reused.
    /// </summary>
    private InfinityScrollList listTabA, listTabB, listTabC;

    public GameObject itemPrefab;
    /// <summary>
    /// Row prefabs for each tab, assigned from outside. The row callbacks look children up by path
    /// (title, icon, Slider, icon_reward, state_* panels, and toggles for tab B), so a prefab
    /// missing any of them fails at the Find/GetComponent call.
    /// </summary>
    public GameObject itemPrefabTabA, itemPrefabTabB, itemPrefabTabC;

    private MapCamera mapCamera;

    #region Data

    /// <summary>
    /// Static, so the lists outlive this view and are shared by every instance; each stays null
    /// until its tab's first successful fetch. UpdateUI rebuilds rows from whatever is stored here,
    /// so data from an earlier opening can be shown before a new response arrives.
    /// </summary>
    private static List<QuestDataAchievement> dataTabA;
    private static List<QuestDataTimeLimit> dataTabB;
    private static List<QuestDataWelfare> dataTabC;

    #endregion


    private const int MACHINE_TYPE = 1;
    private const int PRODUCT_ID = 2;
    private const MachineData.Buildings BUILDING_TYPE = MachineData.Buildings.BuZhuang;
    private const MachineData.Buildings NEXT_BUILDING_TYPE = MachineData.Buildings.ShiCaiFang;
    private const MachineData.Buildings PREV_BUILDING_TYPE = MachineData.Buildings.YuShan;

    private int OwnItemId { get; set; }
    private int OwnItemCnt { get; set; }


    private string TO_TARGEET_A = "成衣铺";


    private Dictionary<int, int> MENKE_ENERGYITEM_MAP = new()
    {
        {1, 5},
        {2, 6},
    };



    private UIDisplayBehavior NEXT_BUILDING_VIEW => UIAssets.Hdm_ShiCaiFangView.Item1;
    private UIDisplayBehavior PREV_BUILDING_VIEW => UIAssets.Hdm_KuangChangView.Item1;

    /// <summary>
    /// Runs the completion callback at once with no closing animation.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        action?.Invoke();
    }

    /// <summary>
    /// Starting tab: 0 = A, 1 = B, 2 = C; any other value falls back to tab A in OnDisplay.
    /// </summary>
    private int tabIdx;
    /// <summary>
    /// No arguments select tab 0. The first argument is unboxed directly to int, so a value of any
    /// other type throws InvalidCastException.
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
        // Bind the view first; everything after reads widgets from it.
        view = UIAssets.Hdm_ChengJiuQuestView.Item2;

        // Listeners are cleared before adding so that reopening the view does not stack handlers
        // and fire the same action several times per click.
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(() =>
        {
            CloseSelf(true);
        });


        // New lists are built here and populated only once a tab fetch or UpdateUI calls Init on
        // them.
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

        // Maps tabIdx to its toggle, for example 1 picks tab B and 7 falls back to tab A.
        var selectedTab = tabIdx switch
        {
            0 => view.hdm_Tab_a_Toggle,
            1 => view.hdm_Tab_b_Toggle,
            2 => view.hdm_Tab_c_Toggle,
            _ => view.hdm_Tab_a_Toggle
        };
        // After 0.3 s, the toggle is forced off and back on because Toggle only raises
        // onValueChanged when the value changes. This guarantees the tab's handler receives true
        // and fetches even if the toggle was already on. The false step also reaches the handler,
        // which for tab B stops any running countdown. UpdateUI then runs right away, before the
        // fetch response, so it works from the static data already stored.
        ToolFunc.DelayFunc(0.3f,()=>
        {
            selectedTab.isOn = false;
            selectedTab.isOn = true;
            UpdateUI();
        });

        view.hdm_Btn_withdraw_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_withdraw_Button.onClick.AddListener(ShowWithdrawView);

        // Both the invite-friends button and the withdraw button are hidden when isNeiCe is set.
        view.hdm_Btn_invite_friends_tab_b_Button.gameObject.SetActive(!NetRoot.instance.isNeiCe);
        view.hdm_Btn_withdraw_Button.gameObject.SetActive(!NetRoot.instance.isNeiCe);
    }


    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public void HandleEvent(string eventId, IEventArgs args)
    {
    }

    /// <summary>
    /// Handles only backpack data; other message ids are ignored.
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        // 消息
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData msg = message.ReadToJson<GetBackPackData>();
            // Each entry is stored under its type, so a later entry with the same type replaces an
            // earlier one. After storing, the machine definitions are requested.
            for (int i = 0; i < msg.data.Length; i++)
            {
                BackPackData v = msg.data[i];
                bagData[v.type] = v;
            }

            MessageSend.SendGetMachineDefs();
        }
    }


    private void OnConfrim()
    {
    }

    #region 奖项，文字活动，每日成就

    /// <summary>
    /// When isNeiCe is set, shows a tip and returns without jumping to the ad list.
    /// </summary>
    private void ShiWan()
    {
        if (NetRoot.instance.isNeiCe)
        {
            ToolFunc.ShowSmartTip("暂未开放");
            return;
        }
        DuoYouManage.Instance.JumpAdList();
    }

    /// <summary>
    /// Tab_A
    /// </summary>
    private void TabA(bool isOn)
    {
        // Toggle-off events are ignored; only turning the tab on triggers a fetch. The request
        // carries the user's wxCode as a query parameter.
        if (!isOn) return;
        HttpInformationManager.OnGetRequest<QuestAchievement>("/task/achievement?code=" + UserData.wxCode, result =>
        {
            var data = (QuestAchievement)result;
            // Only code 200 replaces the list; any other code shows the server message and leaves
            // the previous data and rows in place.
            if (data.code == 200)
            {
                // A fresh list replaces the old one, so repeated fetches after claims never
                // duplicate rows.
                dataTabA = new List<QuestDataAchievement>();
                for (int i = 0; i < data.data.Length; i++)
                {
                    QuestAchievementData d = data.data[i];
                    dataTabA.Add(DataMapTabA(d));
                }
                // 估算，每条需要的高度（单位：像素），决定实例化的数量
                listTabA.Init(itemPrefabTabA, 15, dataTabA.Count, 20, SetItemCallbackTabA);
                // 刷新 抽出idx=0的子
                listTabA.m_scrollView.content.anchoredPosition += Vector2.up;
            }
            else
            {
                ToolFunc.ShowSmartTip(data.msg);
            }
        });
    }

    /// <summary>
    /// Tab_B
    /// </summary>
    /// <param name="isOn"></param>
    private void TabB(bool isOn)
    {
        // Turning on fetches data and starts the countdown; turning off stops it.
        if (isOn)
        {
            HttpInformationManager.OnGetRequest<QuestTimeLimited>("/task/timeLimited", result =>
            {
                var data = (QuestTimeLimited)result;
                if (data.code == 200)
                {
                    // The server timestamp becomes the end time that the countdown coroutine reads
                    // on every tick.
                    tabBCountDownEnd = ToolFunc.ConvertTimestampToDateTime(data.data.endTime);
                    // Starts the coroutine only if none is running, so refetches after a claim
                    // reuse the existing countdown instead of adding another.
                    if (tabBCountDownCo == null)
                    {
                        tabBCountDownCo = StartCoroutine(TabBCountDown());
                    }
                    view.hdm_Info_user_name_tab_b_Text.text = data.data.name;
                    StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, data.data.heardImg));
                    view.hdm_Info_accumulate_gain_tab_b_Text.text = $"累计获得：{data.data.accumulatedGains}";
                    // A null popularity is shown as an empty label.
                    view.hdm_Info_withdrawable_amt_Text.text = data.data.popularity ?? "";
                    // The "#.########" format prints up to eight decimals with no forced digits,
                    // for example 12.3456 gives "12.3456" and 0.5 gives ".5".
                    view.hdm_Info_total_bonus_tab_b_Text.text = "总奖金："+data.data.prizeMoney.ToString("#.########");

                    dataTabB = new List<QuestDataTimeLimit>();
                    // Rebuilt from scratch on each fetch, in server order.
                    for (int i = 0; i < data.data.timeLimitedPos.Length; i++)
                    {
                        QuestTimeLimitedDataQuestItem d = data.data.timeLimitedPos[i];
                        dataTabB.Add(DataMapTabB(d));
                    }
                    // 估算，每条需要的高度（单位：像素），决定实例化的数量
                    listTabB.Init(itemPrefabTabB, 15, dataTabB.Count, 10, SetItemCallbackTabB);
                    // 刷新 抽出idx=0的子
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
            // The handle is cleared after stopping so the next toggle-on passes the null check and
            // starts a new countdown.
            if (tabBCountDownCo != null)
            {
                StopCoroutine(tabBCountDownCo);
            }
            tabBCountDownCo = null;
        }
    }

    /// <summary>
    /// Tab_C
    /// </summary>
    /// <param name="isOn"></param>
    private void TabC(bool isOn)
    {
        if (isOn)
        {
            // Same request/check/rebuild pattern as the other tabs, against the welfare endpoint,
            // with no action when the toggle turns off.
            HttpInformationManager.OnGetRequest<QuestWelfare>("/task/welfare", result =>
            {
                var data = (QuestWelfare)result;
                if (data.code == 200)
                {
                    // 用户信息
                    view.hdm_Info_user_name_tab_b_Text.text = data.data.name;
                    StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, data.data.heardImg));

                    // Shows lit entries over total, for example lightUp 3 and allCount 10 give
                    // "已点亮图鉴：3/10".
                    view.hdm_Info_deck_collection_tab_c_Text.text = $"已点亮图鉴：{data.data.lightUp}/{data.data.allCount}";

                    dataTabC = new List<QuestDataWelfare>();
                    // Replaces the stored welfare list with the records mapped from this response.
                    for (int i = 0; i < data.data.achievementPos.Length; i++)
                    {
                        QuestWelfareDataQuestItem d = data.data.achievementPos[i];
                        dataTabC.Add(DataMapTabC(d));
                    }

                    // 估算，每条需要的高度（单位：像素），决定实例化的数量
                    listTabC.Init(itemPrefabTabC, 15, dataTabC.Count, 20, SetItemCallbackTabC);
                    // 刷新 抽出idx=0的子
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
    /// Set by every successful tab B fetch.
    /// </summary>
    private DateTime tabBCountDownEnd;
    /// <summary>
    /// Non-null while a countdown is running; TabB uses it both to avoid duplicate starts and to
    /// stop the countdown.
    /// </summary>
    private Coroutine tabBCountDownCo;
    /// <summary>
    /// Each second recomputes the remaining time as end minus now and writes it to the label.
    /// Fields are not zero-padded, for example 1 day 2 h 3 min 4 s shows "1天 2:3:4". It loops until
    /// stopped through the handle or play mode ends.
    /// </summary>
    private IEnumerator TabBCountDown()
    {
        while (Application.isPlaying)
        {
            TimeSpan timeSpan = tabBCountDownEnd.Subtract(DateTime.Now);
            view.hdm_Info_bouns_count_down_tab_b_Text.text = string.Format("{0}天 {1}:{2}:{3}", timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            yield return new WaitForSeconds(1);
        }
    }

    #endregion

    #region 服务端数据 -> 客户端数据

    /// <summary>
    /// Copies server fields into the client record. The state is a direct numeric cast of
    /// isReceive, so server values must match the enum's underlying numbers.
    /// </summary>
    private QuestDataAchievement DataMapTabA(QuestAchievementData d)
    {
        return new QuestDataAchievement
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
    /// Time-limited quests carry two separate conditions, A (finishCount/conditionOne) and B
    /// (finishCountTwo/conditionTwo), both shown in each row.
    /// </summary>
    private QuestDataTimeLimit DataMapTabB(QuestTimeLimitedDataQuestItem d)
    {
        return new QuestDataTimeLimit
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
    /// Same mapping shape as tab A, minus the quest type.
    /// </summary>
    private QuestDataWelfare DataMapTabC(QuestWelfareDataQuestItem d)
    {
        return new QuestDataWelfare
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


    /// <summary>
    /// Refreshes the header text and rebuilds the row lists from the stored data. It does not fetch
    /// anything.
    /// </summary>
    private void UpdateUI()
    {
        // Reads the backpack entry of type 2; a missing entry gives 0.
        var coin = bagData?.GetValue(2)?.popularity ?? 0d;

        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_b_Image, UserData.userData.headImg));
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_User_avatar_tab_c_Image, UserData.userData.headImg));
        view.hdm_Info_user_name_tab_b_Text.text = UserData.userData.name;
        view.hdm_Info_user_name_tab_c_Text.text = UserData.userData.name;

        // Adds the reward counts of claimed tab A rows, split by reward icon id 12 (first figure)
        // and 1 (second figure). For example, claimed rows (12, 5), (12, 3) and (1, 2) give
        // "8元+2金锭". When no tab A data is loaded, both totals are 0.
        var yinzhuanCnt = dataTabA?.Where(d => d.rewardIconId == 12 && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
                                   .Select(d => d.rewardCnt)
                                   .Sum() ?? 0;
        var jinDingCnt = dataTabA?.Where(d => d.rewardIconId == 1 && d.state == QuestDataAchievement.QuestDataAchievementState.Claimed)
                                  .Select(d => d.rewardCnt)
                                  .Sum() ?? 0;
        view.hdm_Info_total_reward_tab_a_Text.text = $"已获得成就奖励：{yinzhuanCnt}元+{jinDingCnt}金锭";


        // Each list is rebuilt only if its tab has been fetched at least once; otherwise it stays
        // empty.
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

    private void ScorllValueChangedEvent(Vector2 v2)
    {
    }

    private void SetData()
    {
    }

    /// <summary>
    /// Static backpack store keyed by item type, filled by OnMessage and read by UpdateUI.
    /// </summary>
    static Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new Dictionary<int, MessageProtocol.Receive.BackPackData>();


    /// <summary>
    /// Row binder the scroll list calls with a recycled row transform and the data index it should
    /// show now.
    /// </summary>
    private void SetItemCallbackTabA(Transform child, int idx)
    {
        QuestDataAchievement d = dataTabA[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;

        var slider = child.Find("Slider").GetComponent<Slider>();
        slider.value = d.progress / d.maxProgress; // 进度
        var infoProgress = child.Find("Slider/info_progress").GetComponent<Text>();
        infoProgress.text = $"{d.progress}/{d.maxProgress}";

        child.Find("icon_reward").GetComponent<Image>().sprite = d.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = $"+{d.rewardCnt}";


        var claimReward = child.Find("state_claim_reward");
        var inProgress = child.Find("state_in_progress");
        var claimed = child.Find("state_claimed");

        // All state panels are hidden first because rows are recycled; otherwise a row could keep
        // the panel of the item it showed before.
        claimReward.gameObject.SetActive(false);
        inProgress.gameObject.SetActive(false);
        claimed.gameObject.SetActive(false);

        // Exactly one panel is shown per known state; a state value outside these three cases
        // leaves all three hidden.
        switch (d.state)
        {
            case QuestDataAchievement.QuestDataAchievementState.CanClaim:
                {
                    claimReward.gameObject.SetActive(true);
                    var btnClaimReward = claimReward.Find("btn_claim_reward").GetComponent<Button>();
                    // Clearing is required on recycled rows; without it one click would claim
                    // every quest the row had displayed.
                    btnClaimReward.onClick.RemoveAllListeners();
                    btnClaimReward.onClick.AddListener(() =>
                    {
                        // The lambda captures this row's record d, so the claim targets the quest
                        // shown when the row was bound.
                        HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={d.id}", result =>
                        {
                            var data = (QuestClaimReward)result;
                            if (data.code == 200)
                            {
                                // Marks the row claimed locally, refreshes red dots, shows the
                                // reward popup with (icon id, count), then refetches tab A and
                                // recomputes the totals.
                                d.state = QuestDataAchievement.QuestDataAchievementState.Claimed;
                                GameManager.instance.FixRefAllRedDot();
                                UIAssets.Hdm_GeneralRewardView.Item1.ShowUI((d.rewardIconId, d.rewardCnt));
                                TabA(true);
                                UpdateUI();
                            }
                            else
                            {
                                ToolFunc.ShowSmartTip(data.msg);
                            }
                        });
                    });
                    break;
                }
            case QuestDataAchievement.QuestDataAchievementState.NotFinished:
                {
                    inProgress.gameObject.SetActive(true);
                    var btnClaimReward = inProgress.Find("btn_in_progress").GetComponent<Button>();
                    btnClaimReward.onClick.RemoveAllListeners();
                    // The in-progress button gets an empty handler, which clears any claim action
                    // left from the row's earlier use.
                    btnClaimReward.onClick.AddListener(() =>
                    {
                    });
                    break;
                }
            case QuestDataAchievement.QuestDataAchievementState.Claimed:
                {
                    claimed.gameObject.SetActive(true);
                    break;
                }
        }
    }
    private void SetItemCallbackTabB(Transform child, int idx)
    {
        // Same recycling and state-panel pattern as tab A, plus two condition toggles.
        QuestDataTimeLimit d = dataTabB[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;
        child.Find("icon_reward").GetComponent<Image>().sprite = d.rewardIcon;
        child.Find("icon_reward/info_reward").GetComponent<Text>().text = $"+{d.rewardCnt}";

        var toggle_show_invite_friends = child.Find("toggles/toggle_show_invite_friends").GetComponent<Toggle>();
        var toggle_show_invite_friends_Label_text = child.Find("toggles/toggle_show_invite_friends/Label").GetComponent<Text>();

        var toggle_show_watch_ad = child.Find("toggles/toggle_show_watch_ad").GetComponent<Toggle>();
        var toggle_show_watch_ad_Label_text = child.Find("toggles/toggle_show_watch_ad/Label").GetComponent<Text>();

        toggle_show_invite_friends_Label_text.text = $"邀请好友：{d.progressA}/{d.maxProgressA}";
        toggle_show_watch_ad_Label_text.text = $"看满视频：{d.progressB}/{d.maxProgressB}";
        // Each toggle is on once its condition is met, for example 5/5 turns it on and 3/5 leaves
        // it off.
        toggle_show_invite_friends.isOn = d.progressA >= d.maxProgressA;
        toggle_show_watch_ad.isOn = d.progressB >= d.maxProgressB;

        var claimReward = child.Find("state_claim_reward");
        var inProgress = child.Find("state_in_progress");
        var claimed = child.Find("state_claimed");

        claimReward.gameObject.SetActive(false);
        inProgress.gameObject.SetActive(false);
        claimed.gameObject.SetActive(false);

        switch (d.state)
        {
            case QuestDataTimeLimit.QuestDataTimeLimitState.CanClaim:
                {
                    claimReward.gameObject.SetActive(true);
                    var btnClaimReward = claimReward.Find("btn_claim_reward").GetComponent<Button>();
                    btnClaimReward.onClick.RemoveAllListeners();
                    btnClaimReward.onClick.AddListener(() =>
                    {
                        HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={d.id}", result =>
                        {
                            var data = (QuestClaimReward)result;
                            if (data.code == 200)
                            {
                                // Unlike tab A, a successful claim here does not refresh red dots
                                // or show the reward popup; it only refetches tab B and updates
                                // the header.
                                d.state = QuestDataTimeLimit.QuestDataTimeLimitState.Claimed;
                                TabB(true);
                                UpdateUI();
                            }
                            else
                            {
                                ToolFunc.ShowSmartTip(data.msg);
                            }
                        });
                    });
                    break;
                }
            case QuestDataTimeLimit.QuestDataTimeLimitState.NotFinished:
                {
                    inProgress.gameObject.SetActive(true);
                    break;
                }
            case QuestDataTimeLimit.QuestDataTimeLimitState.Claimed:
                {
                    claimed.gameObject.SetActive(true);
                    break;
                }
        }
    }

    /// <summary>
    /// Same row pattern as tab A; the reward label is prefixed with "每日领".
    /// </summary>
    private void SetItemCallbackTabC(Transform child, int idx)
    {
        QuestDataWelfare d = dataTabC[idx];
        child.Find("title").GetComponent<Text>().text = d.name ?? "";
        child.Find("icon").GetComponent<Image>().sprite = d.questIcon;

        var slider = child.Find("Slider").GetComponent<Slider>();
        var infoProgress = child.Find("Slider/info_progress").GetComponent<Text>();
        var iconReward = child.Find("icon_reward").GetComponent<Image>();
        var infoReward = child.Find("icon_reward/info_reward").GetComponent<Text>();

        slider.value = d.progress / d.maxProgress; // 进度
        infoProgress.text = $"{d.progress}/{d.maxProgress}";
        iconReward.sprite = d.rewardIcon;
        infoReward.text = $"每日领+{d.rewardCnt}";

        // The three state panels are looked up here and hidden below before one is chosen.
        var claimReward = child.Find("state_claim_reward");
        var claimed = child.Find("state_claimed");
        var inProgress = child.Find("state_in_progress");

        claimReward.gameObject.SetActive(false);
        claimed.gameObject.SetActive(false);
        inProgress.gameObject.SetActive(false);

        switch (d.state)
        {
            case QuestDataWelfare.QuestDataWelfareState.CanClaim:
                {
                    claimReward.gameObject.SetActive(true);
                    var btnClaimReward = claimReward.Find("btn_claim_reward").GetComponent<Button>();
                    btnClaimReward.onClick.RemoveAllListeners();
                    btnClaimReward.onClick.AddListener(() =>
                    {
                        HttpInformationManager.OnGetRequest<QuestClaimReward>($"/task/receive?id={d.id}", result =>
                        {
                            var data = (QuestClaimReward)result;
                            if (data.code == 200)
                            {
                                // On success the row is marked claimed, tab C is refetched and the
                                // header is refreshed.
                                d.state = QuestDataWelfare.QuestDataWelfareState.Claimed;
                                TabC(true);
                                UpdateUI();
                            }
                            else
                            {
                                ToolFunc.ShowSmartTip(data.msg);
                            }
                        });
                    });
                    break;
                }
            case QuestDataWelfare.QuestDataWelfareState.NotFinished:
                {
                    inProgress.gameObject.SetActive(true);
                    break;
                }

            case QuestDataWelfare.QuestDataWelfareState.Claimed:
                {
                    claimed.gameObject.SetActive(true);
                    break;
                }
        }
    }

    #region 状态切换

    private void BtnA()
    {
    }

    private void BtnB()
    {
    }

    private void BtnC()
    {
    }

    private void IslandList(bool isOn)
    {
    }

    private void ShowRecord()
    {
    }

    private void ShowHowToPlay()
    {
    }


    /// <summary>
    /// Opens the withdraw view; wired to the withdraw button in OnDisplay.
    /// </summary>
    private void ShowWithdrawView()
    {
        UIAssets.Hdm_WithdrawView.Item1.ShowUI();
    }

    #endregion

    /// <summary>
    /// Starts the close and destroys this view's UI from the close callback, so it is destroyed
    /// only after closing completes.
    /// </summary>
    private void CloseSelf(bool toMainView)
    {
        UIAssets.Hdm_ChengJiuQuestView.Item1.CloseAE(() => { UIAssets.Hdm_ChengJiuQuestView.Item1.DestroyUI(); });
    }
}
