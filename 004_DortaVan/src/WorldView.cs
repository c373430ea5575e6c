/*
 * Drives the map screen for one world, chosen by worldIdx. On display it hides every building,
 * shows the current world's buildings with their HUDs, and asks the server for machine definitions
 * and for one machine query per building. OnMessage caches the replies and updates each building's
 * bubbles. Per-second output rates go into outputData, and the ShowPopUpNums coroutine shows them
 * as floating numbers each second. Harvest clicks send harvest requests, and each harvest reply
 * triggers a fresh query for the whole world.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;
using static DortaVan.UIFrame.UIAssets;

public class WorldView : IUIDisplayLife, IEventListener
{
    /// <summary>
    /// Set from Hdm_WorldView.Item2 each time the view is displayed.
    /// </summary>
    AutoWorldView view;
    public int worldIdx;
    public GameObject hudPrefab;

    private MapCamera mapCamera;
    /// <summary>
    /// Keyed by item type; a later GetBackPackData message overwrites entries of the same type.
    /// </summary>
    private Dictionary<int, BackPackData> bagData = new Dictionary<int, BackPackData>();
    /// <summary>
    /// Holds only HUDs created by OpenNewHuds; CloseHuds walks these keys to hide their buildings.
    /// </summary>
    private Dictionary<MachineData.Buildings, UIDisplay> huds = new Dictionary<MachineData.Buildings, UIDisplay>();
    /// <summary>
    /// Output per second for each building of the current world, written by the HUD updates and
    /// read every second by ShowPopUpNums.
    /// </summary>
    private Dictionary<MachineData.Buildings, double> outputData = new Dictionary<MachineData.Buildings, double>();
    /// <summary>
    /// Keyed by (type, landType) and null until the GetMachineDefs reply arrives; while it is null,
    /// HUD updates show bubbles but wire no buttons.
    /// </summary>
    private Dictionary<(int, int), MachineDef> defs;

    [Button("Btn_NPC_Walk_Debug")] public string btn_NPC_Walk_Debug;

    public void Btn_NPC_Walk_Debug()
    {
        StartCoroutine(_Btn_NPC_Walk_Debug());
    }
    public IEnumerator _Btn_NPC_Walk_Debug()
    {
        yield return null;
    }

    /// <summary>
    /// The first init argument must be a boxed int holding the world index; with no arguments the
    /// world defaults to 0.
    /// </summary>
    public override void OnInitData(params object[] initData)
    {
        mapCamera = GameObject.FindAnyObjectByType<MapCamera>();
        if (initData.Length > 0)
        {
            worldIdx = (int)initData[0];
        }
        else
        {
            worldIdx = 0;
        }
    }

    public override void OnDisplay()
    {
        view = Hdm_WorldView.Item2;
        Debug.Log($" closing huds:{1}");
        // Order matters: the first two calls hide buildings left from a previous world, then
        // OpenNewHuds reactivates only the current world's buildings.
        CloseHuds();
        InactivateAllBuildings();
        OpenNewHuds();
        // Definitions are requested before the machine queries, but a query reply that comes first
        // finds defs still null.
        MessageSend.SendGetMachineDefs();
        mapCamera?.ChangeMap(worldIdx);
        SendGetMachineDataWorld();
        UpdateUI();
    }

    /// <summary>
    /// Sends one MachineQuery per building of the current world: three each for worlds 0 and 1, six
    /// for world 2, none for any other index.
    /// </summary>
    private void SendGetMachineDataWorld()
    {
        if (worldIdx == 0)
        {
            MessageSend.SendMachineQuery((int)MachineData.Buildings.BuZhuang);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.ShiCaiFang);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.YuShan);
        }
        else if (worldIdx == 1)
        {
            MessageSend.SendMachineQuery((int)MachineData.Buildings.MeiShiFu);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.ZhenBaoZhai);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.ChengYiPu);
        }
        else if (worldIdx == 2)
        {
            MessageSend.SendMachineQuery((int)MachineData.Buildings.CaoYao);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.MaoCaiKu);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.JiaJu);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.FaQiKu);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.CaiLiao);
            MessageSend.SendMachineQuery((int)MachineData.Buildings.ZhenJi);
        }
    }

    /// <summary>
    /// Starts the once-per-second loop that shows the output numbers.
    /// </summary>
    private void OnEnable()
    {
        StartCoroutine(ShowPopUpNums());
    }

    private void OnDisable()
    {

    }

    public override void OnOpenAE(Action action = null)
    {

    }

    public override void OnCloseAE(Action action = null)
    {

    }

    public void HandleEvent(string eventId, IEventArgs args)
    {

    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData msgEvent = message.ReadToJson<GetBackPackData>();
            for (int i = 0; i < msgEvent.data.Length; i++)
            {
                BackPackData backPackData = msgEvent.data[i];
                bagData[backPackData.type] = backPackData;
            }
        }
        else if (message.uiMessageID == MsgEnum.MachineQuery)
        {
            MachineQuery query = message.ReadToJson<MachineQuery>();
            // Only code 200 is handled, and msg must hold the building type as a number string,
            // since int.Parse throws otherwise. Replies for buildings outside the current world
            // are dropped, such as late replies after a world switch.
            if (query.code == 200)
            {
                int industryType = int.Parse(query.msg);
                if (IsCurrentWorld((MachineData.Buildings)industryType))
                {
                    UpdateHUDs(industryType, query.data);
                }
            }
        }
        else if (message.uiMessageID == MsgEnum.GetMachineDefs)
        {
            GetMachineDefs query = message.ReadToJson<GetMachineDefs>();
            // Replaces the whole table; a reply with two definitions for the same (type, landType)
            // makes ToDictionary throw.
            defs = query.data.ToDictionary(d => (d.type, d.landType), d => d);
        }
        else if (message.uiMessageID == MsgEnum.MachineHarvest)
        {
            MachineHarvest reciveMsg = message.ReadToJson<MachineHarvest>();
            ToolFunc.ShowSmartTip(reciveMsg.msg);
            // After a single or bulk harvest, the whole world is queried again so bubbles and
            // counts refresh.
            SendGetMachineDataWorld();
        }
        else if (message.uiMessageID == MsgEnum.MachineHarvestAllByLevel)
        {
            MachineHarvestAllByLevel reciveMsg = message.ReadToJson<MachineHarvestAllByLevel>();
            ToolFunc.ShowSmartTip(reciveMsg.msg);
            SendGetMachineDataWorld();
        }
    }

    private void InactivateAllBuildings()
    {
        foreach (Building building in Building.buildings.Values)
        {
            // Skips buildings whose GameObject has been destroyed.
            if (building.gameObject != null)
                building.gameObject.SetActive(false);
        }
    }

    private void OpenNewHuds()
    {
        foreach (KeyValuePair<MachineData.Buildings, Building> kv in Building.buildings)
        {
            MachineData.Buildings idx = kv.Key;
            Building building = kv.Value;
            // IsCurrentWorld returns false for world 2, so its buildings stay hidden and get no
            // HUD here.
            if (!IsCurrentWorld(idx)) continue;
            building.gameObject.SetActive(true);
            RectTransform hud = building?.HUD;
            // A HUD is created once per building and reused on later displays; only new HUDs get
            // the building's offsets for the bubbles and the brand.
            if (hud == null)
            {
                UIDisplay display = Hdm_Building_HUD.Item1.ShowHUD();
                huds[idx] = display;
                hud = display.GetComponent<RectTransform>();
                building.HUD = hud;
                hud.Find("bubbles").GetComponent<RectTransform>().anchoredPosition = building.HUDBubblesOffset1;
                hud.Find("bubble_not_working").GetComponent<RectTransform>().anchoredPosition = building.HUDBubblesOffset;
                hud.Find("brand").GetComponent<RectTransform>().anchoredPosition = building.HudBrandOffSet;
            }
        }
    }

    //分数 + 动力 + 名字 + 状态标签
    private void UpdateHUDs(int industryType, MachineQueryData[] industryData)
    {
        // Looks the building up with null as the default and returns when it is missing. World 0
        // uses the basic layout and world 1 the advanced one; any other world leaves the HUD
        // unchanged.
        MachineData.Buildings building = (MachineData.Buildings)industryType;
        Building hdmBuilding = Building.buildings.GetValue(building, null);
        if (hdmBuilding == null) return;
        RectTransform hud = hdmBuilding?.HUD;
        if (worldIdx == 0)
        {
            UpdateHUDBasicIndusties(building, hud, industryData);
        }
        else if (worldIdx == 1)
        {
            UpdateHUDAdvancedIndusties(building, hud, industryData);
        }
    }

    /// <summary>
    /// Refreshes one shop building's HUD from its machine list. An empty or null list shows the
    /// "open shop" bubble, wired to the shop inspector for the landType-2 definition. An entry with
    /// referenceCount 0 shows the energy bubble, and any outputCount above 0 shows the harvest
    /// bubble.
    /// </summary>
    private void UpdateHUDAdvancedIndusties(MachineData.Buildings building, RectTransform hud, MachineQueryData[] industryData)
    {
        int menKeType = MachineData.GetBuildingMenKeType(building);
        Building_HUDBinding binding = hud.GetComponent<Building_HUDBinding>();
        Transform harvestHint = hud.Find("bubbles/bubble_harvestable");
        Button harvestButton = harvestHint.transform.GetComponent<Button>();
        Transform menKeEnergyHint = hud.Find("bubbles/bubble_menke_energy");
        Button menKeEnergyButton = menKeEnergyHint.transform.GetComponent<Button>();
        Component notWorkingHint = hud.Find("bubble_not_working");
        Button addMenKeReachStoreButton = notWorkingHint.transform.Find("Image").GetComponent<Button>();

        Text infoBrand = hud.Find("brand/info_brand").GetComponent<Text>();
        // Places each character on its own line, so a three-letter name ABC becomes "A\nB\nC".
        infoBrand.text = string.Join("\n", MachineData.GetBuildingName(building).ToCharArray());

        //count statistics revelvant
        bool hasMenKe = industryData != null && industryData.Length > 0;
        // All flags come from industryData: idle means referenceCount 0, working means above 0,
        // and harvestable means outputCount above 0.
        bool noMenKe = industryData == null || industryData.Length == 0;
        bool hasIdleMenKe = hasMenKe && industryData.Where((menKe) => menKe.referenceCount == 0).Any();
        var idleMenKe = hasMenKe ? industryData.Where((menKe) => menKe.referenceCount == 0).FirstOrDefault() : null;
        bool hasWorkingMenKe = hasMenKe && industryData.Where((menKe) => menKe.referenceCount > 0).Any();
        bool hasHarvest = hasMenKe && industryData.Where((menKe) => menKe.outputCount > 0).Any();

        notWorkingHint.gameObject.SetActive(noMenKe);
        menKeEnergyHint.gameObject.SetActive(hasIdleMenKe);
        harvestHint.gameObject.SetActive(hasHarvest);

        notWorkingHint.transform.Find("Image/icon").GetComponent<Image>().sprite = MachineData.GetProductImage(menKeType, 0);
        notWorkingHint.transform.Find("Image/info_hint").GetComponent<Text>().text = MachineData.GetName(menKeType, 2) + ":开通铺子";
        if (notWorkingHint.gameObject.activeSelf && defs != null)
        {
            // The indexer throws if no definition exists for (menKeType, 2).
            var def = defs[(menKeType, 2)];
            // Listeners are cleared first because every query reply re-wires the button; otherwise
            // clicks would stack handlers.
            addMenKeReachStoreButton.onClick.RemoveAllListeners();
            addMenKeReachStoreButton.onClick.AddListener(() => { ShowShangPuIspector(def); });
        }

        // The energy icon uses the landType of the first idle entry, or 0 when none is idle.
        int landType = idleMenKe != null ? idleMenKe.landType : 0;
        menKeEnergyHint.transform.Find("icon").GetComponent<Image>().sprite = MachineData.GetImage(menKeType, landType);
        if (menKeEnergyHint.gameObject.activeSelf && defs != null)
        {
            binding.HintPopUp();
            menKeEnergyButton.onClick.RemoveAllListeners();
            menKeEnergyButton.onClick.AddListener(() => { ToBuildingView(building); });
        }

        if (hasHarvest)
        {
            Text harvestCount = harvestHint.Find("harvestable_sum").GetComponent<Text>();
            Image shopProductImage = harvestHint.Find("icon").GetComponent<Image>();
            if (defs != null)
            {
                var shopDef = defs[(menKeType, 1)];
                // The shown count is the sum of outputCount over all entries; counts of 3, 0 and 5
                // show the formatted 8.
                harvestCount.text = $"{ToolFunc.NumberFormatter(industryData.Select((menKe) => menKe.outputCount).Sum())}";
                shopProductImage.sprite = ItemData.GetImage(MachineData.GetProductId(shopDef.type, shopDef.landType));
                harvestButton.onClick.RemoveAllListeners();
                // The lambda captures this reply's array, so a click harvests the entries as they
                // were at the last query.
                harvestButton.onClick.AddListener(() => { BuildingHarvest(industryData); });
            }
        }
        if (hasWorkingMenKe && defs != null)
        {
            // Sums outputRatio over working entries and divides by 3600: a sum of 7200 gives 2,
            // shown as +2 each second. The rate stays 0 until defs have arrived.
            outputData[building] = industryData.Where((menKe) => menKe.referenceCount > 0).Select((menKe) => menKe.outputRatio).Sum() / 3600.0;
        }
        else
        {
            outputData[building] = 0;
        }
    }

    /// <summary>
    /// Same flow as the advanced version, with different definitions and labels. The empty bubble
    /// shows the landType-0 machine image and its name with an "add" label, and it opens the MenKe
    /// inspector for the landType-0 definition.
    /// </summary>
    private void UpdateHUDBasicIndusties(MachineData.Buildings building, RectTransform hud, MachineQueryData[] industryData)
    {
        int menKeType = MachineData.GetBuildingMenKeType(building);
        var binding = hud.GetComponent<Building_HUDBinding>();
        Transform harvestHint = hud.Find("bubbles/bubble_harvestable");
        Button harvestButton = harvestHint.transform.GetComponent<Button>();
        Transform menKeEnergyHint = hud.Find("bubbles/bubble_menke_energy");
        Button menKeEnergyButton = menKeEnergyHint.transform.GetComponent<Button>();
        Component notWorkingHint = hud.Find("bubble_not_working");
        Button addMenKeButton = notWorkingHint.transform.Find("Image").GetComponent<Button>();

        Text infoBrand = hud.Find("brand/info_brand").GetComponent<Text>();
        infoBrand.text = string.Join("\n", MachineData.GetBuildingName(building).ToCharArray());

        bool hasMenKe = industryData != null && industryData.Length > 0;
        bool noMenKe = industryData == null || industryData.Length == 0;
        bool hasIdleMenKe = hasMenKe && industryData.Where((menKe) => menKe.referenceCount == 0).Any();
        var idleMenKe = hasMenKe ? industryData.Where((menKe) => menKe.referenceCount == 0).FirstOrDefault() : null;
        bool hasWorkingMenKe = hasMenKe && industryData.Where((menKe) => menKe.referenceCount > 0).Any();
        bool hasHarvest = hasMenKe && industryData.Where((menKe) => menKe.outputCount > 0).Any();

        notWorkingHint.gameObject.SetActive(noMenKe);
        menKeEnergyHint.gameObject.SetActive(hasIdleMenKe);
        harvestHint.gameObject.SetActive(hasHarvest);

        notWorkingHint.transform.Find("Image/icon").GetComponent<Image>().sprite = MachineData.GetImage(menKeType, 0);
        notWorkingHint.transform.Find("Image/info_hint").GetComponent<Text>().text = MachineData.GetName(menKeType, 0) + ":添加门客";
        if (notWorkingHint.gameObject.activeSelf && defs != null)
        {
            // The indexer throws if no definition exists for (menKeType, 0).
            var def = defs[(menKeType, 0)];
            addMenKeButton.onClick.RemoveAllListeners();
            addMenKeButton.onClick.AddListener(() => { ShowMenKeIspector(def); });
        }

        int landType = idleMenKe != null ? idleMenKe.landType : 0;
        menKeEnergyHint.transform.Find("icon").GetComponent<Image>().sprite = MachineData.GetImage(menKeType, landType);
        if (menKeEnergyHint.gameObject.activeSelf && defs != null)
        {
            binding.HintPopUp();
            menKeEnergyButton.onClick.RemoveAllListeners();
            menKeEnergyButton.onClick.AddListener(() => { ToBuildingView(building); });
        }

        if (hasHarvest)
        {
            Text harvestCount = harvestHint.Find("harvestable_sum").GetComponent<Text>();
            Image shopProductImage = harvestHint.Find("icon").GetComponent<Image>();
            if (defs != null)
            {
                var shopDef = defs[(menKeType, 1)];
                // As in the advanced layout, the harvest bubble shows the summed outputCount and
                // the product image of the landType-1 definition.
                harvestCount.text = $"{ToolFunc.NumberFormatter(industryData.Select((menKe) => menKe.outputCount).Sum())}";
                shopProductImage.sprite = ItemData.GetImage(MachineData.GetProductId(shopDef.type, shopDef.landType));
                harvestButton.onClick.RemoveAllListeners();
                harvestButton.onClick.AddListener(() => { BuildingHarvest(industryData); });
            }
        }
        if (hasWorkingMenKe && defs != null)
        {
            // Only working entries add to the rate, and the sum is divided by 3600 to give output
            // per second.
            outputData[building] = industryData.Where((menKe) => menKe.referenceCount > 0).Select((menKe) => menKe.outputRatio).Sum() / 3600.0;
        }
        else
        {
            outputData[building] = 0;
        }
    }

    /// <summary>
    /// Enables the main view's background CanvasGroup, then opens the workshop view by index for
    /// the three world-0 buildings, or the shop view for the three world-1 buildings. Any other
    /// building only gets the CanvasGroup change.
    /// </summary>
    private void ToBuildingView(MachineData.Buildings building)
    {
        Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = true;
        switch (building)
        {
            case MachineData.Buildings.BuZhuang:
                Hdm_WorkShopView.Item1.ShowUI(0);
                break;
            case MachineData.Buildings.YuShan:
                Hdm_WorkShopView.Item1.ShowUI(1);
                break;
            case MachineData.Buildings.ShiCaiFang:
                Hdm_WorkShopView.Item1.ShowUI(2);
                break;
            case MachineData.Buildings.MeiShiFu:
                Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.MeiShiFu);
                break;
            case MachineData.Buildings.ZhenBaoZhai:
                Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.ZhenBaoZhai);
                break;
            case MachineData.Buildings.ChengYiPu:
                Hdm_ShangPuView.Item1.ShowUI(MachineData.Buildings.ChengYiPu);
                break;
        }
    }

    /// <summary>
    /// Sends one harvest request per entry with output, so three harvestable entries give three
    /// requests and three replies, each followed by a re-query.
    /// </summary>
    private void BuildingHarvest(MachineQueryData[] industryData)
    {
        for (int i = 0; i < industryData.Length; i++)
        {
            var md = industryData[i];
            if (md.outputCount > 0)
            {
                MessageSend.SendMachineHarvest(md.id);
            }
        }
    }

    private void ShowShangPuIspector(MachineDef def)
    {
        Hdm_ShangPuInspectView.Item1.ShowUI(null, def);
    }

    private void ShowMenKeIspector(MachineDef def)
    {
        Hdm_MenKeInspectView.Item1.ShowUI(null, def);
    }

    /// <summary>
    /// Each second, for every building in outputData that has a HUD, shows or hides the pop number
    /// and replays its animation.
    /// </summary>
    private System.Collections.IEnumerator ShowPopUpNums()
    {
        while (Application.isPlaying)
        {

            foreach (var output in outputData)
            {
                MachineData.Buildings building = output.Key;
                double amount = output.Value;
                // Cuts the value down to six decimals instead of rounding: 0.0123456789 becomes
                // 0.012345 and is shown as +0.012345.
                amount = Math.Floor(amount * 1000000.0) / 1000000.0;
                if (Building.buildings.TryGetValue(building, out Building hdmBuilding))
                {
                    if (hdmBuilding != null && hdmBuilding.HUD != null)
                    {
                        Transform pos = hdmBuilding.HUD.Find("bubbles/pop_num_pos");
                        // A rate of zero or less hides the number and moves on to the next
                        // building.
                        if (amount <= 0)
                        {
                            pos.gameObject.SetActive(false);
                            continue;
                        }
                        pos.gameObject.SetActive(true);
                        Component template = hdmBuilding.HUD.Find("bubbles/pop_num_pos/pop_num");
                        Animator animator = template.GetComponent<Animator>();
                        var text = template.GetComponent<Text>();
                        text.text = $"+{amount:0.######}";
                        // Calling Play every second restarts the pop animation, so the number pops
                        // again each tick.
                        animator?.Play("pop_num");
                    }
                }
            }
            yield return new WaitForSeconds(1.0f);
        }
    }

    private void OnConfrim()
    {

    }

    private void UpdateUI()
    {

    }

    /// <summary>
    /// Lists the buildings of worlds 0 and 1; any other index matches no building.
    /// </summary>
    private bool IsCurrentWorld(MachineData.Buildings building)
    {
        bool yes = false;
        if (worldIdx == 0)
            yes = building == MachineData.Buildings.BuZhuang
                    || building == MachineData.Buildings.ShiCaiFang
                    || building == MachineData.Buildings.YuShan;
        else if (worldIdx == 1)
            yes = building == MachineData.Buildings.MeiShiFu
                    || building == MachineData.Buildings.ZhenBaoZhai
                    || building == MachineData.Buildings.ChengYiPu;
        return yes;
    }

    private void ShowRecord()
    {

    }

    private void ShowHowToPlay()
    {

    }

    /// <summary>
    /// Destroys this UI first, then hides the buildings whose HUDs it created.
    /// </summary>
    private void CloseSelf()
    {
        Hdm_WorldView.Item1.DestroyUI();
        CloseHuds();
    }

    /// <summary>
    /// Only deactivates the buildings; the HUD objects and the huds entries are kept and reused on
    /// the next display.
    /// </summary>
    private void CloseHuds()
    {
        foreach (KeyValuePair<MachineData.Buildings, UIDisplay> kv in huds)
        {
            MachineData.Buildings idx = kv.Key;
            UIDisplay display = kv.Value;
            Building.buildings.TryGetValue(idx, out Building building);
            Debug.Log($"closing :{kv.Key}, isNull:{building == null}, hud:{display == null}");
            if (building != null)
            {
                building.gameObject.SetActive(false);
            }
        }
    }


    //IUIDisplayLife interface.
    public override void OnDestroyUI()
    {
        // Hides the buildings that got HUDs here when the UI is destroyed.
        CloseHuds();
    }
}
