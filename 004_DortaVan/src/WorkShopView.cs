/*
 * Shows one building's workshop: the tab index picks the building, and the building gives the
 * machine type whose owned machines fill a scrolling list and three slot buttons. Data arrives
 * through a chain of requests started in OnDisplay. The backpack reply fills bagData and asks for
 * the machine defs. That reply fills the static defs and asks for the machines, and the machine
 * reply builds data and redraws. Adding energy and harvesting send requests whose replies show a
 * tip and restart the chain, so the counts refresh. An ad update event restarts the chain at the
 * machine query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Workshop of a building (tab 0 BuZhuang, 1 YuShan, 2 ShiCaiFang): its workers with their output
/// and energy; add energy (an ad for landType 0, items otherwise) and harvest.
/// </summary>
public class WorkShopView : IUIDisplayLife, IEventListener
{
    AutoWorkShopView view;
    InfinityScrollList list;
    public GameObject itemPrefab;
    /// <summary>
    /// Read by MenKe.def; null until the machine defs reply arrives.
    /// </summary>
    public static Dictionary<(int type, int landType), MachineDef> defs;

    /// <summary>
    /// Indexed by tabIdx, so the tab passed to OnInitData must be 0, 1 or 2.
    /// </summary>
    static readonly MachineData.Buildings[] TAB_BUILDINGS =
        { MachineData.Buildings.BuZhuang, MachineData.Buildings.YuShan, MachineData.Buildings.ShiCaiFang };
    /// <summary>
    /// Maps a machine's landType to the bag item type that feeds its energy: landType 1 uses item 5
    /// and landType 2 uses item 6. landType 0 has no entry because it gains energy from an ad
    /// instead.
    /// </summary>
    Dictionary<int, int> MENKE_ENERGYITEM_MAP = new() { { 1, 5 }, { 2, 6 } };
    /// <summary>
    /// Bag items keyed by item type; each backpack reply overwrites entries, and the last item of a
    /// type wins.
    /// </summary>
    Dictionary<int, BackPackData> bagData = new();
    List<MenKe> data = new();
    int tabIdx;
    int machineType;
    /// <summary>
    /// Seconds left before another add-energy tap is taken; a tap sets it to 1 and Update counts it
    /// down.
    /// </summary>
    float clickCD;

    public override void OnInitData(params object[] initData)
    {
        // With no argument the first tab opens; data is cleared so the previous building's
        // machines aren't drawn before the new query answers.
        tabIdx = initData.Length == 0 ? 0 : (int)initData[0];
        machineType = MachineData.GetBuildingMenKeType(TAB_BUILDINGS[tabIdx]);
        data.Clear();
    }

    void Update()
    {
        if (clickCD > 0) clickCD -= Time.deltaTime;
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WorkShopView.Item2;
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(CloseSelf);
        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        var slots = new[] { view.hdm_Menke0_Button, view.hdm_Menke1_Button, view.hdm_Menke2_Button };
        for (int i = 0; i < slots.Length; i++)
        {
            // A copy for each pass: otherwise the three lambdas would share the loop variable and
            // all see 3 once the loop ends.
            int landType = i;
            slots[i].onClick.RemoveAllListeners();
            slots[i].onClick.AddListener(() => ShowMenKeInspectView(landType));
        }
        view.hdm_Title_Text.text = MachineData.GetBuildingName(TAB_BUILDINGS[tabIdx]);
        // Backpack, then defs, then the machine query: each reply sends the next request.
        MessageSend.SendBackPackData(-1);
        // Draws the slots and an empty list at once, before any reply has filled data.
        UpdateUI();
    }

    void OnEnable()
    {
        EventManager.Instance.AddListener(LocalMsgEnum.WorkShopAdUpdate, this);
    }

    void OnDisable()
    {
        EventManager.Instance.RemoveListener(LocalMsgEnum.WorkShopAdUpdate, this);
    }

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        // The close action runs 0.25 seconds later, giving the fade animation time to play.
        ToolFunc.DelayFunc(0.25f, () => action());
    }

    public void HandleEvent(string eventId, IEventArgs args)
    {
        // Only the machine query is resent; bagData and defs stay as they are.
        if (eventId == LocalMsgEnum.WorkShopAdUpdate)
            MessageSend.SendMachineQuery(machineType);
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        switch (message.uiMessageID)
        {
            case MsgEnum.GetBackPackData:
                foreach (var item in message.ReadToJson<GetBackPackData>().data)
                    bagData[item.type] = item;
                MessageSend.SendGetMachineDefs();
                break;
            case MsgEnum.GetMachineDefs:
                // ToDictionary throws if two defs share a type and landType pair; being static,
                // the result replaces defs for every workshop.
                defs = message.ReadToJson<GetMachineDefs>().data.ToDictionary(d => (d.type, d.landType), d => d);
                MessageSend.SendMachineQuery(machineType);
                break;
            case MsgEnum.MachineQuery:
                var query = message.ReadToJson<MachineQuery>();
                // Replies for other machine types are someone else's.
                if (query.msg == $"{machineType}" && defs != null)
                {
                    // A null data array gives an empty list, which shows the no-possession hint.
                    data = query.data?.Select(DataMapping).ToList() ?? new List<MenKe>();
                    UpdateUI();
                }
                break;
            case MsgEnum.MachineAddStamina:
                ToolFunc.ShowSmartTip(message.ReadToJson<MachineAddStamina>().msg);
                // Refetching the backpack restarts the chain, so item counts, defs and the machine
                // list are all read again after an add.
                MessageSend.SendBackPackData(-1);
                break;
            case MsgEnum.MachineHarvest:
                ToolFunc.ShowSmartTip(message.ReadToJson<MachineHarvest>().msg);
                MessageSend.SendBackPackData(-1);
                break;
        }
    }

    MenKe DataMapping(MachineQueryData d)
    {
        return new MenKe
        {
            id = d.id,
            type = machineType,
            landType = d.landType,
            rankName = MachineData.GetRankName(machineType, d.landType),
            sprite = MachineData.GetImage(machineType, d.landType),
            prodRate = d.outputRatio,
            remainingEngergy = d.referenceCount,
            protocolData = d,
        };
    }

    void UpdateUI()
    {
        // The hint shows only while no machine of this type is owned.
        view.hdm_Info_hint_no_possession_Text.gameObject.SetActive(data.Count == 0);
        var names = new[] { view.hdm_Menke0_name_Text, view.hdm_Menke1_name_Text, view.hdm_Menke2_name_Text };
        var holders = new[] { view.hdm_Info_placeholder_name_m0_Text, view.hdm_Info_placeholder_name_m1_Text, view.hdm_Info_placeholder_name_m2_Text };
        var slots = new[] { view.hdm_Menke0_RectTransform, view.hdm_Menke1_RectTransform, view.hdm_Menke2_RectTransform };
        for (int i = 0; i < 3; i++)
        {
            int landType = i;
            // A slot shows the name text when a machine of that landType is owned, and the
            // placeholder otherwise; both get the same name.
            bool own = data.Any(m => m.landType == landType);
            names[i].text = holders[i].text = MachineData.GetName(machineType, i);
            names[i].gameObject.SetActive(own);
            holders[i].gameObject.SetActive(!own);
            slots[i].Find("bg/icon").GetComponent<Image>().sprite = MachineData.GetImage(machineType, i);
        }
        list.Init(itemPrefab, 15, data.Count, 10, SetItemCallback);
    }

    void SetItemCallback(Transform child, int idx)
    {
        var menke = data[idx];
        // MenKe.def reads the static defs, which are filled before any row exists, since data is
        // only built once defs is set.
        var def = menke.def;
        child.Find("info_name").GetComponent<Text>().text = menke.name;
        child.Find("info_prod_rate").GetComponent<Text>().text = $"{MachineData.GetProductName(menke.type, menke.landType)}：{menke.prodRate}/h";
        child.Find("info_output").GetComponent<Text>().text = $"产量：{menke.protocolData.outputCount}";
        child.Find("info_energy").GetComponent<Text>().text = $"{menke.EnergyName}：{menke.remainingEngergy}/{def.maxPhysicalPower}";
        // The bar fill is remaining energy over maxPhysicalPower; for example, 30 of 100 gives
        // 0.3.
        child.Find("energy_bar").GetComponent<Slider>().value = (float)(menke.remainingEngergy / def.maxPhysicalPower);

        var addAll = child.Find("toggle_add_all").GetComponent<Toggle>();
        // Hidden for landType 0, which never spends items.
        addAll.gameObject.SetActive(menke.landType != 0);
        var btnAdd = child.Find("btn_add").GetComponent<Button>();
        // Listeners are cleared first, so a row bound again for another index keeps one handler,
        // and that handler acts on its current machine.
        btnAdd.onClick.RemoveAllListeners();
        btnAdd.onClick.AddListener(() =>
        {
            // A 1 second cooldown keeps repeated taps from sending more than one request.
            if (clickCD > 0) return;
            clickCD = 1;
            // landType 0 gains energy from a rewarded ad; other land types spend bag items.
            if (menke.landType == 0)
                AddEnergyByWatchingAd();
            else
                AddEnergyToMenKe(menke, def, addAll);
        });

        var btnHarvest = child.Find("btn_harvest").GetComponent<Button>();
        // Harvest can only be tapped once output has piled up.
        btnHarvest.interactable = menke.protocolData.outputCount > 0;
        btnHarvest.onClick.RemoveAllListeners();
        btnHarvest.onClick.AddListener(() => MessageSend.SendMachineHarvest(menke.id));
    }

    void AddEnergyToMenKe(MenKe menke, MachineDef def, Toggle addAll)
    {
        var addCount = CalAddCount(menke, def, addAll.isOn);
        // Zero means no energy is missing or no items are held, so no request goes out.
        if (addCount > 0)
            MessageSend.SendMachineAddStamina(menke.id, addCount);
    }

    /// <summary>
    /// One unit, or with "add all" what is missing, capped by the energy items in the bag.
    /// </summary>
    double CalAddCount(MenKe menke, MachineDef def, bool addAll)
    {
        if (!addAll)
            return 1;
        // A null bag entry or popularity counts as 0; the map has only landTypes 1 and 2, which
        // are the only ones that reach this line.
        var popularity = bagData.GetValue(MENKE_ENERGYITEM_MAP[menke.landType])?.popularity ?? 0d;
        // Example: maxPhysicalPower 100, remaining 70 and 20 items give min(max(30, 0), 20) = 20.
        // With remaining 120 the gap clamps to 0.
        return Math.Min(Math.Max(def.maxPhysicalPower - menke.remainingEngergy, 0), popularity);
    }

    void AddEnergyByWatchingAd()
    {
        // Each machine type from 1 to 3 has its own reward point, and any other type throws.
        RewardPoint rewardPoint = machineType switch
        {
            1 => RewardPoint.ZhiBuNiao,
            2 => RewardPoint.MoDaoLv,
            3 => RewardPoint.TuBoShu,
            _ => throw new InvalidOperationException(),
        };
        MonoSingleton<AdSetManager>.Instance.ShowReward(rewardPoint);
    }

    void ShowMenKeInspectView(int landType)
    {
        // Slot taps do nothing until the defs reply has arrived.
        if (defs == null) return;
        // For an unowned landType, menke is null and the inspect view gets null along with the
        // def.
        var menke = data.FirstOrDefault(m => m.landType == landType);
        UIAssets.Hdm_MenKeInspectView.Item1.ShowUI(menke, defs[(machineType, landType)]);
    }

    void CloseSelf()
    {
        UIAssets.Hdm_WorkShopView.Item1.CloseAE(() =>
        {
            // After the close animation, the main view's background canvas group is turned off and
            // its animation restarts from time 0, and only then is this view destroyed.
            UIAssets.Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = false;
            UIAssets.Hdm_MainView.Item2.hdm_MainView_Animator.Play("MainViewAnimation", 0, 0f);
            UIAssets.Hdm_WorkShopView.Item1.DestroyUI();
        });
    }
}
