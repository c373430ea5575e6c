/*
 * Shows a popup with details for one machine definition, along with the owned machine if there is
 * one. OnInitData must run before OnDisplay, which plays a voice clip, wires the close and apply
 * buttons, and fills the UI through UpdateUI. The apply button sends an unlock or renewal request.
 * The replies arrive in OnMessage, which shows the server message, sends a new machine query for
 * def.type and closes the popup. Backpack replies are cached in bagData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class MenKeInspectView : IUIDisplayLife, IEventListener
{
    AutoMenKeInspectView view;
    MapCamera mapCamera;
    MenKe menKe;
    MachineDef def;

    /// <summary>
    /// Filled from GetBackPackData messages, one entry per backpack type. A later entry with the
    /// same type replaces the earlier one.
    /// </summary>
    Dictionary<int, BackPackData> bagData = new Dictionary<int, BackPackData>();

    public static Dictionary<int, CartItem> cartItems => NanGuoData.CartData.cartItems;

    /// <summary>
    /// Builds a new list from the cart dictionary's values on every read, so indexes follow the
    /// dictionary's enumeration order.
    /// </summary>
    List<CartItem> data => cartItems.Values.ToList();

    /// <summary>
    /// Expects initData[0] to be the owned MenKe, or null when the machine is not owned, and
    /// initData[1] to be its MachineDef.
    /// </summary>
    public override void OnInitData(params object[] initData)
    {
        menKe = (MenKe)initData[0];
        def = (MachineDef)initData[1];

        // Takes the first MapCamera found in the loaded scene, or null if there is none.
        mapCamera = UnityEngine.Object.FindAnyObjectByType<MapCamera>();
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MenKeInspectView.Item2;


        // Clearing the listeners before adding one keeps repeated displays from stacking duplicate
        // click handlers.
        view.hdm_Btn_close_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_close_Button.onClick.AddListener(CloseSelf);

        // Picks the clip by (type, landType); for example, type 2 with landType 1 plays LiXiaoFu.
        // Any pair outside types 1–3 plays nothing.
        string aud = (def.type, def.landType) switch
        {
            (1, 0) => "ZhiBuNiao",
            (1, 1) => "HuangDaoGu",
            (1, 2) => "ZhiBuJi",
            (2, 2) => "ShiMo",
            (2, 1) => "LiXiaoFu",
            (2, 0) => "MoDaoLv",
            (3, 0) => "TuBoShu",
            (3, 1) => "WuDaLang",
            (3, 2) => "ZhaYaoBao",
            _ => null
        };
        if (aud != null)
        {
            AudioManager.PlayAudio(aud, false);
        }
    

        view.hdm_Btn_apply_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_apply_Button.onClick.AddListener(HireOrRenewalMenKe);

        UpdateUI();
    }

    /// <summary>
    /// When nothing is owned, landType 0 sends nothing, and other land types send an unlock with
    /// count 1 and def.needOpenType. When a machine is owned, only landType 2 sends a renewal by
    /// id. Other owned machines do nothing here.
    /// </summary>
    void HireOrRenewalMenKe()
    {
        if (menKe == null)
        {
            if (def.landType != 0)
            {
                Debug.Log($" 招募:{def.type}, {def.landType}, 1, {def.needOpenType}");
                MessageSend.SendMachineUnlock(def.type, def.landType, 1, def.needOpenType);
            }
        }
        else if (menKe.landType == 2)
        {
            MessageSend.SendMachineRenewal(menKe.id);
        }
    }
    void OnEnable()
    {
    }
    void OnDisable()
    {
    }

    public override void OnOpenAE(Action action = null)
    {
    }

    /// <summary>
    /// action must be non-null, because the delayed lambda calls it directly after 0.25 seconds.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action());

    }

    public void HandleEvent(string eventId, IEventArgs args)
    {

    }

    /// <summary>
    /// The unlock and renewal replies are handled the same way: show the message, send a query for
    /// def.type, then close.
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var _data = message.ReadToJson<GetBackPackData>();
            for (var i = 0; i < _data.data.Length; i++)
            {
                var gBag = _data.data[i];
                bagData[gBag.type] = gBag;
            }
        }
        else if (message.uiMessageID == MsgEnum.MachineUnlock)
        {
            var data = message.ReadToJson<MachineUnlock>();
            ToolFunc.ShowSmartTip(data.msg);
            MessageSend.SendMachineQuery(def.type);

            CloseSelf();
        }
        else if (message.uiMessageID == MsgEnum.MachineRenewal)
        {
            var data = message.ReadToJson<MachineRenewal>();
            ToolFunc.ShowSmartTip(data.msg);
            MessageSend.SendMachineQuery(def.type);

            CloseSelf();
        }
    }

    void OnConfrim()
    {
    }

    void UpdateUI()
    {

        // With no owned menKe, rank, name and rate come from MachineData and def. An owned menKe
        // supplies its own rankName, name and prodRate.
        view.hdm_Title_Text.text = MachineData.GetShowTypeName(def.type, def.landType) ?? "";
        view.hdm_Icon_rank_Image.sprite = MachineData.GetRankImage(def.type, def.landType);
        view.hdm_Info_rank_Text.text = menKe?.rankName ?? MachineData.GetRankName(def.type, def.landType);

        view.hdm_Info_menke_name_Text.text = menKe?.name ?? MachineData.GetName(def.type, def.landType) ?? "";
        view.hdm_Info_self_promote_TextMeshProUGUI.text = MachineData.GetSelfPromote(def.type, def.landType) ?? "";

        view.hdm_Icon_product_Image.sprite = MachineData.GetProductImage(def.type, def.landType);
        // For example, a menKe with prodRate 2.5 shows the product name followed by "：2.5/h".
        // Without a menKe, def.outputRatio is shown instead.
        view.hdm_Info_prod_rate_Text.text = $"{MachineData.GetProductName(def.type, def.landType)}：{(menKe?.prodRate ?? def.outputRatio)}/h";

        view.hdm_Avatar_Image.sprite = MachineData.GetImage(def.type, def.landType);
        string aniPath = MachineData.GetMachineAnimator(def.type, def.landType);
        if (aniPath != null)
            view.hdm_Avatar_Animator.runtimeAnimatorController = HDMAssetsLoad.LoadAssets<RuntimeAnimatorController>(aniPath);

        var productName = ItemData.GetName(MachineData.GetProductId(def.type, def.landType));
        var materiaName = MachineData.GetName(def.type, def.landType);
        var rankName = MachineData.GetRankName(def.type, def.landType);
        view.hdm_Info_desc_Text.text = MachineData.GetDesc(def.type, def.landType);

        // Assumes the apply button has an area_btn_txt child holding TextA, icon and TextB. If any
        // path is missing, GetComponent is called on null.
        var txtA = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/TextA").GetComponent<Text>();
        var txtIcon = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/icon").GetComponent<Image>();

        var txtB = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/TextB").GetComponent<Text>();

        // Only landType 2 gets a limited 45-day duration. Types outside 1–3 get empty text.
        var time = (def.type, def.landType) switch
        {
            (1, 0) or (2, 0) or (3, 0) => "招募时长：永久",
            (1, 1) or (2, 1) or (3, 1) => "招募时长：永久",
            (1, 2) or (2, 2) or (3, 2) => "购买时长：45天",
            _ => "",
        };

        var tip = (def.type, def.landType) switch
        {
            (1, 0) or (2, 0) or (3, 0) => "交易所→",
            (1, 1) or (2, 1) or (3, 1) => "购买体力丹→",
            (1, 2) or (2, 2) or (3, 2) => "购买楔子→",
            _ => ""
        };
        // This switch depends only on landType and throws for any value outside 0–2, so UpdateUI
        // stops here for such a definition.
        var tipAction = def.landType switch
        {
            0 => new UnityAction(ToShopView),
            1 => new UnityAction(ToBuyEnergyItem),
            2 => new UnityAction(ToBuyWrench),
            _ => throw new InvalidOperationException()
        };

        view.hdm_Info_end_time_desc_Text.text = time;
        view.hdm_Btn_to_supervisor_or_buy_energy_Text.text = tip;
        view.hdm_Btn_to_supervisor_or_buy_energy_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_to_supervisor_or_buy_energy_Button.onClick.AddListener(tipAction);

        // Not owned with landType 0: the button is disabled with a chest hint. Not owned with
        // another landType: it shows recruit or buy with the needOpenNum cost. An owned lease
        // shows renew with the needLeaseNum cost. Any other owned machine shows as dispatched and
        // disabled.
        if (menKe == null)
        {
            if (def.landType == 0)
            {
                txtA.text = "派遣宝箱必得";
                txtIcon.gameObject.SetActive(false);
                txtB.gameObject.SetActive(false);
                view.hdm_Btn_apply_Button.interactable = false;
            }
            else
            {
                if (def.landType == 1)
                {
                    txtA.text = "招募";
                }
                else if (def.landType == 2)
                {
                    txtA.text = "购买";
                }
                txtIcon.gameObject.SetActive(true);

                txtB.text = $"{def.needOpenNum}";
                txtB.gameObject.SetActive(true);

                view.hdm_Btn_apply_Button.interactable = true;
            }
        }
        else if (menKe.landType == 2)
        {
            txtA.text = "续费";
            txtIcon.gameObject.SetActive(true);

            txtB.text = $"{def.needLeaseNum}";
            txtB.gameObject.SetActive(true);

            view.hdm_Btn_apply_Button.interactable = true;
        }
        else
        {
            txtA.text = "派遣中";
            txtIcon.gameObject.SetActive(false);
            txtB.gameObject.SetActive(false);
            view.hdm_Btn_apply_Button.interactable = false;
        }
    }

    void SetUpBtnZhiBuNiao(bool ownMenKe, int type, int landType, Text btnTextA, Text btnTextB, Image btnTextIcon)
    {
    }

    void ScorllValueChangedEvent(Vector2 v2)
    {

    }

    void SetData()
    {
    }

    void SetItemCallback(Transform child, int idx)
    {
        _ = data[idx];
    }

    void ToShopView()
    {
        UIAssets.Hdm_ShopView.Item1.ShowUI();
    }
    /// <summary>
    /// The wrench tip and the energy tip both open the same store view.
    /// </summary>
    void ToBuyWrench()
    {
        UIAssets.Hdm_StoreView.Item1.ShowUI();
    }
    void ToBuyEnergyItem()
    {
        UIAssets.Hdm_StoreView.Item1.ShowUI();
    }

    void ToActivateSupervisor()
    {
        UIAssets.Hdm_ActivateInspectorView.Item1.ShowUI();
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

    /// <summary>
    /// DestroyUI is passed as the CloseAE callback, so destruction waits for that callback instead
    /// of running immediately.
    /// </summary>
    public void CloseSelf()
    {
        UIAssets.Hdm_MenKeInspectView.Item1.CloseAE(() => UIAssets.Hdm_MenKeInspectView.Item1.DestroyUI());
    }
}
