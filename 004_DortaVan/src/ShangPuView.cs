/*
 * Lists the machine entries of one building (machine type 7, 8 or 9) in three slots, landType 0 to
 * 2, and lets the player buy more working hours for each slot. OnInitData picks the building.
 * OnDisplay seeds a placeholder for each slot and requests backpack data. Replies then chain from
 * backpack to machine defs to machine query. Each query reply for the current type swaps
 * placeholders for mapped server entries and redraws the list. Top-up clicks go through
 * CalAddCount and are throttled by a one-second cooldown that Update counts down.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class ShangPuView : IUIDisplayLife, IEventListener
{
    private AutoShangPuView view;

    InfinityScrollList list;
    public GameObject itemPrefab;
    private MapCamera mapCamera;
    public UnityEngine.Events.UnityEvent OnStart;
    /// <summary>
    /// Filled on the GetMachineDefs reply and keyed by (type, landType). Being static, it stays set
    /// across instances, and it is null until the first reply, so the drawing and processing code
    /// checks it.
    /// </summary>
    public static Dictionary<(int type, int landType), MessageProtocol.Receive.MachineDef> defs;

    /// <summary>
    /// Set in OnDisplay from the building. It is the type part of every key in data, and it filters
    /// which MachineQuery replies are accepted.
    /// </summary>
    int currentMachineType;

    /// <summary>
    /// Mirrors the add-max toggle. When true, a top-up fills the slot to its maximum; when false,
    /// it adds one unit.
    /// </summary>
    private bool addMax;
    MachineData.Buildings building;
    private Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new Dictionary<int, BackPackData>();
    /// <summary>
    /// Starts with one placeholder per slot. A server entry with the same (type, landType) key
    /// replaces it, so the count stays at three for three slots.
    /// </summary>
    private Dictionary<(int type, int landType), ShangPu> data = new Dictionary<(int type, int landType), ShangPu>();

    public override void OnInitData(params object[] initData)
    {
        // With no init data the view defaults to ZhenBaoZhai, which OnDisplay maps to type 8.
        if (initData.Length == 0)
            building = MachineData.Buildings.ZhenBaoZhai;
        else 
            building = (MachineData.Buildings)initData[0];


        // Dropping the previous building's entries keeps them from mixing with the ones OnDisplay
        // seeds.
        data.Clear();

        OnStart?.Invoke();
    }

    /// <summary>
    /// Seconds left before another top-up click is accepted. Clicks are allowed once it reaches
    /// zero or below.
    /// </summary>
    float addMaterialClickCD;

    public UnityEngine.Events.UnityEvent OnHasMenke0;
    public UnityEngine.Events.UnityEvent OnHasMenke1;
    public UnityEngine.Events.UnityEvent OnHasMenke2;

    private void Update()
    {
        if (addMaterialClickCD > 0)
        {
            addMaterialClickCD -= Time.deltaTime;
        }
    }

    public override void OnDisplay()
    {
        view = UIAssets. Hdm_ShangPuView.Item2;
        // Listeners are cleared before adding, so showing the view again does not stack handlers
        // on the buttons.
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(CloseSelf);

        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

        view.hdm_Menke0_Button.onClick.RemoveAllListeners();
        view.hdm_Menke0_Button.onClick.AddListener(() =>
        {
            ShowMenKeInpsectView(0);
        });

        view.hdm_Menke1_Button.onClick.RemoveAllListeners();
        view.hdm_Menke1_Button.onClick.AddListener(() =>
        {
            ShowMenKeInpsectView(1);
        });
        view.hdm_Menke2_Button.onClick.RemoveAllListeners();
        view.hdm_Menke2_Button.onClick.AddListener(() =>
        {
            ShowMenKeInpsectView(2);
        });
        view.hdm_Toggle_add_max_Toggle.onValueChanged.AddListener((isOn) =>
        {
            addMax = isOn;
        });

        // Buildings map to types: MeiShiFu is 7, ZhenBaoZhai is 8, ChengYiPu is 9. Any other
        // building sends no query and keeps the previous currentMachineType.
        if (building == MachineData.Buildings.MeiShiFu)
        {
            currentMachineType = 7;
            MessageSend.SendMachineQuery(currentMachineType);
        }
        else if (building == MachineData.Buildings.ZhenBaoZhai)
        {
            currentMachineType = 8;
            MessageSend.SendMachineQuery(currentMachineType);
        }
        else if (building == MachineData.Buildings.ChengYiPu)
        {
            currentMachineType = 9;
            MessageSend.SendMachineQuery(currentMachineType);
        }

        // The placeholders are shared static objects, so their type is overwritten for this
        // building before they are stored.
        ShangPu.PlaceHolder0.type = currentMachineType;
        ShangPu.PlaceHolder1.type = currentMachineType;
        ShangPu.PlaceHolder2.type = currentMachineType;
        data[(currentMachineType, 0)] = ShangPu.PlaceHolder0;
        data[(currentMachineType, 1)] = ShangPu.PlaceHolder1;
        data[(currentMachineType, 2)] = ShangPu.PlaceHolder2;

        view.hdm_Title_Text.text = MachineData.GetBuildingName(currentMachineType);
        // Starts the reply chain: backpack, then defs, then machine query.
        MessageSend.SendBackPackData(-1);

        // The first draw happens with placeholders only. The list is not built until defs is
        // loaded.
        UpdateUI();
    }

    void OnEnable()
    {
        // An ad-update event re-queries the current type, so the entries refresh.
        EventManager.Instance.AddListener(LocalMsgEnum.WorkShopAdUpdate, this);
    }

    void OnDisable()
    {
        EventManager.Instance.RemoveListener(LocalMsgEnum.WorkShopAdUpdate, this);
    }


    public override void OnOpenAE(Action action = null)
    {
    }

    public override void OnCloseAE(Action action = null)
    {
        // Plays the background animation, then calls the close action after 0.25 seconds.
        transform.Find("bg").GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action(), 0);
    }

    public void HandleEvent(string eventId, IEventArgs args)
    {
        switch (eventId)
        {
            case LocalMsgEnum.WorkShopAdUpdate:
                {
                    MessageSend.SendMachineQuery(currentMachineType);
                }
                break;
        }
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        switch (message.uiMessageID)
        {
            case MsgEnum.GetBackPackData:
                {
                    var data = message.ReadToJson<GetBackPackData>();
                    foreach (var item in data.data)
                    {
                        // Items are merged by type, so a later item with the same type replaces an
                        // earlier one.
                        bagData[item.type] = item;
                    }

                    MessageSend.SendGetMachineDefs();
                }
                break;
            case MsgEnum.GetMachineDefs:
                {
                    var data = message.ReadToJson<GetMachineDefs>();
                    // ToDictionary throws if two defs share the same (type, landType) pair.
                    defs = data.data.ToDictionary(d => (d.type, d.landType), d => d);
                    MessageSend.SendMachineQuery(currentMachineType);
                }
                break;
            case MsgEnum.MachineQuery:
                {
                    var data = message.ReadToJson<MachineQuery>();
                    // The reply's msg carries the queried type as text. A reply for "8" is ignored
                    // while type 9 is shown.
                    if (data.msg == $"{currentMachineType}")
                    {
                        // Entries are mapped only once defs exists. The UI is redrawn either way,
                        // so placeholders still show.
                        if (defs != null)
                        {
                            ProcessData(data.data);
                        }
                        UpdateUI();

                    }
                }
                break;
            case MsgEnum.MachineAddStamina:
                {
                    var data = message.ReadToJson<MachineAddStamina>();
                    // Shows the server's message, then re-queries so the remaining hours refresh.
                    ToolFunc.ShowSmartTip(data.msg);
                    MessageSend.SendMachineQuery(currentMachineType);

                }
                break;
        }
    }

    private void OnConfrim()
    {
    }

    void ProcessData(MachineQueryData[] qdata)
    {
        if (qdata != null)
        {
            foreach (var item in qdata.AsEnumerable())
            {
                var shangpu = DataMapping(item);
                // Keys come from the mapped entry, so a server entry overwrites the placeholder in
                // the same slot.
                data[(shangpu.type, shangpu.landType)] = shangpu;
            }
        }
    }

    ShangPu DataMapping(MachineQueryData data)
    {
        var shangpu = new ShangPu();

        shangpu.protocolData = data;
        shangpu.id = data.id;
        // The type comes from the current building, not from the reply.
        shangpu.type = currentMachineType;
        shangpu.landType = data.landType;

        shangpu.rankName = MachineData.GetRankName(shangpu.type, shangpu.landType);

        shangpu.sprite = MachineData.GetImage(shangpu.type, shangpu.landType);


        shangpu.prodRate = data.outputRatio;

        shangpu.remainingMaterials = data.referenceCount;
        // endTime is read as seconds and rounded up to whole days. For example, 90000 s is about
        // 1.04 days, which becomes 2.
        var remainingDays = Math.Ceiling(new TimeSpan(0, 0, (int)data.endTime).TotalDays);

        // Capped by the def's endDay. With endDay 30 and 40 days left, it shows 30.
        remainingDays = Math.Min(remainingDays, shangpu.def.endDay);

        shangpu.remainingRent = remainingDays;

        return shangpu;
    }


    private void UpdateUI()
    {
        // Counts placeholders too, so after OnDisplay this is true with three entries.
        var any = data?.Count > 0;

        // Only real, non-placeholder entries count. Each event fires only when its slot has one,
        // and nothing is fired when a slot is empty.
        var hasMenke0 = data.Values?.Where(d => !d.placeHolder && d.landType == 0).Any() == true;
        var hasMenke1 = data.Values?.Where(d => !d.placeHolder && d.landType == 1).Any() == true;
        var hasMenke2 = data.Values?.Where(d => !d.placeHolder && d.landType == 2).Any() == true;

        if (hasMenke0)
        {
            OnHasMenke0?.Invoke();
        }

        if (hasMenke1)
        {
            OnHasMenke1?.Invoke();
        }

        if (hasMenke2)
        {
            OnHasMenke2?.Invoke();
        }

        view.hdm_Toggle_add_max_Toggle.gameObject.SetActive(any);


        view.hdm_Menke0_name_Text.text = MachineData.GetName(currentMachineType, 0);
        view.hdm_Menke1_name_Text.text = MachineData.GetName(currentMachineType, 1);
        view.hdm_Menke2_name_Text.text = MachineData.GetName(currentMachineType, 2);

        view.hdm_Menke0_RectTransform.Find("bg/icon").GetComponent<Image>().sprite= MachineData.GetImage(currentMachineType, 0);
        view.hdm_Menke1_RectTransform.Find("bg/icon").GetComponent<Image>().sprite = MachineData.GetImage(currentMachineType, 1);
        view.hdm_Menke2_RectTransform.Find("bg/icon").GetComponent<Image>().sprite = MachineData.GetImage(currentMachineType, 2);


        if (any && defs != null)
        {
            list.Init(itemPrefab, 15, data.Count, 10, SetItemCallback);
        }

        UpdateCellUI();
    }

    private void ScorllValueChangedEvent(Vector2 v2)
    {
    }

    void SetData()
    {
    }

    /// <summary>
    /// Row index is used as the landType, so row i shows slot i.
    /// </summary>
    private void SetItemCallback(Transform child, int idx)
    {
        data.TryGetValue((currentMachineType, idx), out var shangPu);

        // The defs indexer throws if no def exists for this entry.
        var def = defs[(shangPu.type, shangPu.landType)];

        var cellUIBinding = child.GetComponent<ShangPuViewItem>();

        var desc = child.Find("bg/desc");

        var btn = child.Find("bg/btn_a").GetComponent<Button>();
        var btnText = cellUIBinding.btnTxt;
        var btnIcon = btn.transform.Find("layout/icon").GetComponent<Image>();

        // Placeholder rows show an open button that leads to the slot's inspect view, and they
        // skip the top-up wiring below.
        if (shangPu.placeHolder)
        {
            cellUIBinding.info_name.text = shangPu.name;
            cellUIBinding.info_prod_rate.text = $"剩余工时：{shangPu.remainingMaterials}/{shangPu.maxMaterials}";
            cellUIBinding.info_end_time.text = "";
            cellUIBinding.btnTxt.text = "开通";
            cellUIBinding.btnIcon.gameObject.SetActive(false);
            cellUIBinding.descTxt.text = "";
            cellUIBinding.energyBar.value = 0;

            btn.onClick.RemoveAllListeners();
            btn.onClick.AddListener(() =>
            {
                ShowMenKeInpsectView(shangPu.landType);
            });
            return;
        }

        cellUIBinding.info_name.text = shangPu.name;
        cellUIBinding.info_prod_rate.text = $"剩余工时：{shangPu.remainingMaterials}/{shangPu.maxMaterials}";
        cellUIBinding.info_end_time.text = shangPu.protocolData.endDate + "到期";
        // The initial text describes one unit: replenishNum items of replenishType buy one hour.
        cellUIBinding.descTxt.text = $"{def.replenishNum}{ItemData.GetName(def.replenishType)}可补工时{1}h";
        cellUIBinding.energyBar.value = (float)(shangPu.remainingMaterials / shangPu.maxMaterials);
        btnText.text = "补充";
        cellUIBinding.btnIcon.sprite = MachineData.GetMaterialItemImage(shangPu.type, shangPu.landType);
        cellUIBinding.btnIcon.gameObject.SetActive(true);
        // Recomputes the text for the toggle state. With max 10, remaining 4 and add-max on, add
        // is 6, so the text shows 6 × replenishNum items for 6 h.
        cellUIBinding.onUpdateCell = (isAddMax) =>
        {
            var add = CalAddCount(shangPu, def, isAddMax);

            btnText.text = "补充";
            cellUIBinding.descTxt.text = $"{add * def.replenishNum}{ItemData.GetName(def.replenishType)}可补工时{add}h";
        };

        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            // The one-second cooldown drops rapid repeat clicks, so duplicate top-up requests are
            // not sent.
            if (addMaterialClickCD <= 0)
            {
                addMaterialClickCD = 1;
                // The addMax field is read at click time, so the current toggle state applies.
                AddEnergyToMenKe(shangPu, def, addMax);
            }
        });
    }

    public void UpdateCellUI()
    {
        if (view != null)
        {
            // Every child of the content needs a ShangPuViewItem, or GetComponent returns null and
            // the call fails.
            foreach (Transform child in view.hdm_ScrollView_ScrollRect.content)
            {
                var cellUIBinding = child.GetComponent<ShangPuViewItem>();

                cellUIBinding.UpdateCell(view.hdm_Toggle_add_max_Toggle.isOn);
            }
        }
    }

    private void ShowMenKeInpsectView(int landType)
    {
        if (defs != null && data != null)
        {
            // Picks the first real entry for the slot. When the slot holds only a placeholder,
            // this is null, and null is passed on.
            var shangpu = data.Values.Where(d => !d.placeHolder && d.landType == landType).FirstOrDefault();
            // The defs indexer throws when no def exists for the slot.
            var def = defs[(currentMachineType, landType)];

            UIAssets. Hdm_ShangPuInspectView.Item1.ShowUI(shangpu, def);
        }
    }

    private void BtnB()
    {
    }


    private void BtnC()
    {
    }

    void AddEnergyToMenKe(ShangPu shangPu, MachineDef def, bool addMax)
    {
        var added = CalAddCount(shangPu, def, addMax);

        // A request is sent only for a positive amount. A full slot with add-max gives 0, so no
        // request is sent.
        if (added > 0)
            MessageSend.SendMachineAddStamina(shangPu.id, added);
    }

    double CalAddCount(ShangPu shangPu, MachineDef def, bool addAll)
    {
        // Without add-all, exactly one unit is added.
        if (!addAll)
            return 1;

        // Clamped at zero, so a slot holding more than its maximum yields 0 rather than a negative
        // amount.
        return Math.Max(shangPu.maxMaterials - shangPu.remainingMaterials, 0);
    }

    private void AddEnergyByWatchingAd()
    {

        // Only types 1, 2 and 3 map to a reward point. Any other type, including 7 to 9, throws.
        RewardPoint rewardPoint = currentMachineType switch
        {
            1 => RewardPoint.ZhiBuNiao,
            2 => RewardPoint.MoDaoLv,
            3 => RewardPoint.TuBoShu,
            _ => throw new InvalidOperationException(),
        };

        MonoSingleton<AdSetManager>.Instance.ShowReward(rewardPoint);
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

    private void CloseSelf()
    {
        // Closes with an animation. Afterwards it disables the main view's background canvas
        // group, replays the main view animation from its start, and destroys this UI.
        UIAssets. Hdm_ShangPuView.Item1.CloseAE(() =>
        {
            UIAssets. Hdm_MainView.Item2.hdm_Bg_CanvasGroup.enabled = false;
            UIAssets. Hdm_MainView.Item2.hdm_MainView_Animator.Play("MainViewAnimation", 0, 0f);
            UIAssets. Hdm_ShangPuView.Item1.DestroyUI();
        });
    }
}
