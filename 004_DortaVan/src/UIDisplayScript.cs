/*
 * Drives a set of Unity UI panels and helpers: a reconnect notice, global handling of server
 * error, login, logout and ban events, a reward list, popups and floating tips, a two-panel
 * beginner guide, and a workshop inspection panel, plus the ShangPu record that panel shows.
 * Panels are reached through UIAssets entries, where Item1 shows, closes and destroys a panel and
 * Item2 holds its view references. The guide classes share GameGeneralData.guideStep as state:
 * each panel reads it in OnDisplay to choose what to show, and its button handlers write the next
 * step before opening the other panel. Closing usually goes through CloseAE, whose OnCloseAE
 * overrides play an animation and then call back so DestroyUI runs afterwards.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using System;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

#region ColTips
/// <summary>
/// Animates trailing dots on the reconnect notice from the whole seconds elapsed while this
/// component updates.
/// </summary>
public class AutoConnectTip : IUIDisplayLife
{
    /// <summary>
    /// Seconds accumulated from Time.deltaTime; it is never reset, so the dot pattern depends on
    /// the total time updating.
    /// </summary>
    float addTime = 0;
    public override void OnDisplay()
    {
    }
    private void Update()
    {
        addTime += Time.deltaTime;
        // Tests run in order on the whole seconds n: n%3==0 gives three dots, else n%2==0 gives
        // two, else the last test holds for any whole number and gives one. Tracing n=0..5 gives
        // 3,1,2,3,2,1 dots, and the pattern repeats every 6 seconds.
        if (Mathf.Floor(addTime) % 3 == 0f)
        {
            UIAssets.Hdm_AutoConnectTip.Item2.hdm_TipText_Text.text = "网络中断，正在重连...";
        }
        else if (Mathf.Floor(addTime) % 2 == 0f)
        {
            UIAssets.Hdm_AutoConnectTip.Item2.hdm_TipText_Text.text = "网络中断，正在重连..";
        }
        else if (Mathf.Floor(addTime) % 1 == 0f)
        {
            UIAssets.Hdm_AutoConnectTip.Item2.hdm_TipText_Text.text = "网络中断，正在重连.";
        }
    }
}
public class GameTipViewScript : IUIDisplayLife
{
    public override void OnDisplay()
    {
    }
}
/// <summary>
/// Scene component that reacts to server events affecting the whole session rather than one panel.
/// </summary>
public class GeneralMessage : MonoBehaviour, IEventListener
{
    private void Start()
    {
        // Each id registered here has a matching RemoveListener in OnDestroy; adding an id means
        // adding it in both places.
        EventManager.Instance.AddListener(MsgEnum.ErrorInfo, this);
        EventManager.Instance.AddListener(MsgEnum.WebsocketLogin, this);
        EventManager.Instance.AddListener(MsgEnum.LoginOut, this);
        EventManager.Instance.AddListener("banUser", this);
    }
    private void OnDestroy()
    {
        EventManager.Instance.RemoveListener(MsgEnum.ErrorInfo, this);
        EventManager.Instance.RemoveListener(MsgEnum.WebsocketLogin, this);
        EventManager.Instance.RemoveListener(MsgEnum.LoginOut, this);
        EventManager.Instance.RemoveListener("banUser", this);

    }
    /// <summary>
    /// Chooses a branch by event id; each branch decodes the message payload as JSON into its own
    /// type.
    /// </summary>
    public void HandleEvent(string eventId, IEventArgs args)
    {
        if (eventId == MsgEnum.ErrorInfo)
        {
            var info = args.GetValue<UIFrameMessageStruct>().ReadToJson<ErrorInfo>();
            ToolFunc.PopUpTip(info.msg);
        }
        else if (eventId == MsgEnum.WebsocketLogin)
        {
            var info = args.GetValue<UIFrameMessageStruct>().ReadToJson<UserToken>();
            // A non-200 code returns the player to the start view. On success, AutoConnectAgain is
            // raised only when isMyClose is false, and the flag is cleared afterwards so the next
            // login is judged afresh.
            if (info.code != 200)
            {
                UIAssets.Hdm_StartView.Item1.ShowUI();
            }
            else
            {
                if (!DrateNia.NetWork.Get.isMyClose)
                {
                    EventManager.Instance.Dispatch(LocalMsgEnum.AutoConnectAgain);
                }

                DrateNia.NetWork.Get.isMyClose = false;
            }

        }
        else if (eventId == MsgEnum.LoginOut)
        {
            // Cached login and user data are cleared and auto login turned off before the popup
            // appears; setting isMyClose stops the next successful socket login from raising
            // AutoConnectAgain.
            UserData.userLoginData = null;
            UserData.userData = null;
            PlayerPrefs.SetInt("AutoLogin", 0);
            DrateNia.NetWork.Get.isMyClose = true;

            // Both callbacks given to PopUpTip do the same teardown: destroy the main UI, mark the
            // world scene unloaded, load LoginScene asynchronously and show the start view only
            // once that load completes.
            ToolFunc.PopUpTip("服务器重复连接，请退出游戏重新登录", () =>
            {
                UIAssets.Hdm_MainView.Item1.DestoryAllUI();
                MainView.worldSceneLoaded = false;
                UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("LoginScene").completed += (d) =>
                {
                    UIAssets.Hdm_StartView.Item1.ShowUI();
                };
            }, () =>
            {
                UIAssets.Hdm_MainView.Item1.DestoryAllUI();
                MainView.worldSceneLoaded = false;
                UnityEngine.SceneManagement.SceneManager.LoadSceneAsync("LoginScene").completed += (d) =>
                {
                    UIAssets.Hdm_StartView.Item1.ShowUI();
                };
            });

        }
        else if (eventId == "banUser")
        {
            var info = args.GetValue<UIFrameMessageStruct>().ReadToJson<GeneralMsg>();
            // A ban notice is acted on only when its code is 200; both popup callbacks quit the
            // application.
            if (info.code == 200)
            {
               ToolFunc.PopUpTip(info.msg,  () =>
                {
                    Application.Quit();
                }, ()=>
                {
                    Application.Quit();
                });
            }
        }
    }
}
/// <summary>
/// Reward panel filled from (item id, amount) pairs passed at init.
/// </summary>
public class GeneralRewardViewScript : IUIDisplayLife
{
    AutoGeneralRewardView view;
    public GameObject itemPrefab;

    /// <summary>
    /// Plays the Close animation and runs the callback 0.25 seconds later, giving the animation
    /// time before the caller destroys the view.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("Close");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
    public override void OnDisplay()
    {
    }

    public override void OnInitData(params object[] initData)
    {
        view = UIAssets.Hdm_GeneralRewardView.Item2;
        view.hdm_SureButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_GeneralRewardView.Item1.CloseAE(() =>
            {
                UIAssets.Hdm_GeneralRewardView.Item1.DestroyUI();
            });
        });

        // Every init argument must be a boxed (int, double) tuple or the cast throws; entries with
        // a zero amount are skipped and get no item.
        for (int i = 0; i < initData.Length; i++)
        {
            (int, double) data = ((int, double))initData[i];
            if (data.Item2 != 0)
            {
                ShowUI(data.Item1, data.Item2);
            }
        }
        // Fewer than four entries narrow the scroll view to 276 units per entry, e.g. two entries
        // give 552 by 410; the count includes zero-amount entries skipped above. Four or more keep
        // the prefab's size.
        if (initData.Length < 4)
        {
            view.hdm_ScrollView_RectTransform.sizeDelta = new Vector2(initData.Length * 276, 410);
        }
    }

    void ShowUI(int id, double num)
    {
        // The item prefab needs children named icon, name and num carrying an Image and two Text
        // components; amounts use default double formatting.
        GameObject go = Instantiate(itemPrefab, view.hdm_Rewards_RectTransform);
        go.transform.Find("icon").GetComponent<Image>().sprite = ItemData.GetImage(id);
        go.transform.Find("name").GetComponent<Text>().text = ItemData.GetName(id);
        go.transform.Find("num").GetComponent<Text>().text = num.ToString();
    }

   

}
public class PopUpScript : IUIDisplayLife
{
    public override void OnDisplay()
    {
    }

    /// <summary>
    /// Same close pattern as the reward panel, but plays the PopupFadeIn state before the delayed
    /// callback.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
}
/// <summary>
/// Short-lived tip that removes itself about 1.5 seconds after being enabled.
/// </summary>
public class SmartTip : MonoBehaviour
{
    private void OnEnable()
    {
        // After 1.2 seconds it shrinks to zero while rising 100 units over 0.3 seconds; the object
        // is destroyed when the move tween completes, and each re-enable schedules another run.
        ToolFunc.DelayFunc(1.2f, () =>
        {
            transform.DOScale(0, 0.3f);
            transform.DOLocalMoveY(transform.localPosition.y + 100, 0.3f).onComplete = () =>
            {
                Destroy(gameObject);
            };
        });

    }
}
public class UIFloatTextScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Integer Random.Range excludes the upper bound, so the bonus is 1 to 4.
        var rand = UnityEngine.Random.Range(1, 5);
        transform.GetComponent<Text>().text = string.Format("好运+{0}", rand);
        transform.DOLocalMoveY(transform.localPosition.y + 200, 0.5f).onComplete = () =>
        {
            Destroy(gameObject);
        };
        // Currency is added at Start, as soon as the text appears, not when the float animation
        // ends.
        UserData.Currency += rand;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

#endregion

#region 新手引导
/// <summary>
/// Click target of the beginner guide, placed over a control on another panel, with its behaviour
/// chosen by guideStep at display time.
/// </summary>
public class GuideClickView:IUIDisplayLife
{
    AutoGuideClickView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_GuideClickView.Item2;
        if (GameGeneralData.guideStep == GuideType.ClickTask)
        {
            // ClickTask: the target covers the main view's task button; clicking opens the quest
            // view with argument 0, moves to NewHandTask and after one second redisplays this
            // panel, which then takes the NewHandTask branch.
            view.hdm_Click_Button.transform.position = UIAssets.Hdm_MainView.Item2.hdm_TaskBtn2_Button.transform.position;
            view.hdm_Click_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_ChengJiuQuestView.Item1.ShowUI(0);
                UIAssets.Hdm_GuideClickView.Item1.DestroyUI();
                GameGeneralData.guideStep = GuideType.NewHandTask;
                ToolFunc.DelayFunc(1f, () =>
                {
                    UIAssets.Hdm_GuideClickView.Item1.ShowUI();
                });
            });
        }
        else if (GameGeneralData.guideStep == GuideType.NewHandTask)
        {
            // NewHandTask: the target sits on the quest view's guide tip; clicking closes both
            // panels, sets NewHandTaskSuccess and a second later opens GuideView with the matching
            // message.
            view.hdm_Click_Button.transform.position = UIAssets.Hdm_ChengJiuQuestView.Item2.hdm_GuideTip_RectTransform.position;
            view.hdm_Click_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_ChengJiuQuestView.Item1.DestroyUI();
                UIAssets.Hdm_GuideClickView.Item1.DestroyUI();
                GameGeneralData.guideStep = GuideType.NewHandTaskSuccess;
                ToolFunc.DelayFunc(1f, () =>
                {
                    UIAssets.Hdm_GuideView.Item1.ShowUI();
                });
            });
        }
        else if (GameGeneralData.guideStep ==GuideType.ClickAD)
        {
            // ClickAD: clicking removes the target and requests a rewarded ad; guideStep is left
            // unchanged in this branch.
            view.hdm_Click_Button.transform.position = UIAssets.Hdm_MainView.Item2.hdm_ADBtn_Button.transform.position;
            view.hdm_Click_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_GuideClickView.Item1.DestroyUI();
                MonoSingleton<AdSetManager>.Instance.ShowReward(RewardPoint.LingLu);
            });
        }
        else if(GameGeneralData.guideStep==GuideType.ClickChest)
        {
            view.hdm_Click_Button.transform.position = UIAssets.Hdm_MainView.Item2.hdm_Gift_Button.transform.position;
            view.hdm_Click_Button.onClick.AddListener(() =>
            {
                UIAssets.Hdm_GuideClickView.Item1.DestroyUI();
                // Below 100 luck only a tip appears and the step stays ClickChest. Otherwise the
                // chest request is sent, and guideStep moves to GetMenKe only on a 200 reply, with
                // GuideView opening one second later; any other code shows the server message.
                if (UserData.luckyNum < 100)
                {
                    ToolFunc.ShowSmartTip("幸运值不够");
                }
                else
                {
                    HttpInformationManager.OnGetRequest<CommonMsg<OpenLuckyGift>>("/zero/openTreasureChest", (result)=> 
                    {
                        var info = (CommonMsg<OpenLuckyGift>)result;
                        if (info.code == 200)
                        {
                            GameGeneralData.guideStep = GuideType.GetMenKe;
                            UIAssets.Hdm_MainView.Item1.UpdateUI();
                            ToolFunc.ShowSmartTip("恭喜获得" + info.data.productName);
                            UIAssets.Hdm_GuideClickView.Item1.DestroyUI();
                            ToolFunc.DelayFunc(1f, () =>
                            {
                                UIAssets.Hdm_GuideView.Item1.ShowUI();
                            });
                        }
                        else
                        {
                            ToolFunc.ShowSmartTip(info.msg);
                        }
                    }); 
                }
            });
        }

    }
}
/// <summary>
/// Message panel of the beginner guide; both its text and what its sure button does depend on
/// guideStep.
/// </summary>
public class GuideView : IUIDisplayLife
{
    AutoGuideView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_GuideView.Item2;
        // Steps without a branch here leave the prefab's existing text.
        if (GameGeneralData.guideStep == GuideType.GameStart)
        {
            view.hdm_DescText_Text.text = "欢迎加入“时光大掌柜”，我给你准备了丰厚的见面礼，快去成就任务领取吧！";
        }
        else if (GameGeneralData.guideStep == GuideType.NewHandTaskSuccess)
        {
            view.hdm_DescText_Text.text = "奖励已到账，除了现金奖励，还给你准备3个凡品门客，看10条广告，开宝箱必得，快去参与吧";
        }
        else if (GameGeneralData.guideStep == GuideType.NewHandTaskFail)
        {
            view.hdm_DescText_Text.text = "温馨提示：完成新手任务看广告才算有效哟！";
        }
        else if (GameGeneralData.guideStep == GuideType.GetMenKe)
        {
            view.hdm_DescText_Text.text = "前往“作坊”-将门客放入对应的作坊，即可正式开启了你的经商之路！";
        }
        // The step is read at click time. GameStart and NewHandTaskSuccess advance to ClickTask
        // and ClickAD and open the click target; NewHandTaskFail and GetMenKe end the guide. The
        // panel is destroyed in every case, including unlisted steps.
        view.hdm_SureBtn_Button.onClick.AddListener(() =>
        {
            if (GameGeneralData.guideStep == GuideType.GameStart)
            {
                GameGeneralData.guideStep = GuideType.ClickTask;
                UIAssets.Hdm_GuideClickView.Item1.ShowUI();
            }
            else if(GameGeneralData.guideStep == GuideType.NewHandTaskSuccess)
            {
                GameGeneralData.guideStep = GuideType.ClickAD;
                UIAssets.Hdm_GuideClickView.Item1.ShowUI();
            }
            else if(GameGeneralData.guideStep== GuideType.NewHandTaskFail)
            {
                GameGeneralData.guideStep = GuideType.GuideOver;
            }
            else if (GameGeneralData.guideStep == GuideType.GetMenKe)
            {
                GameGeneralData.guideStep = GuideType.GuideOver;
            }
            UIAssets.Hdm_GuideView.Item1.DestroyUI();
        });
    }

}
#endregion

#region 作坊
/// <summary>
/// Inspection panel for one workshop slot, showing an opened ShangPu or, when there is none, the
/// definition's defaults with an open button.
/// </summary>
public class ShangPuInspectView : IUIDisplayLife, IEventListener
{
    AutoShangPuInspectView view;
    /// <summary>
    /// 购物车
    /// </summary>
    public static Dictionary<int, CartItem> cartItems => NanGuoData.CartData.cartItems;
    /// <summary>
    /// Each access copies the cart's values into a new list in dictionary enumeration order, so an
    /// index is only meaningful against the same snapshot.
    /// </summary>
    private List<CartItem> data => cartItems.Values.ToList();

    InfinityScrollList list;
    public GameObject itemPrefab;
    MapCamera mapCamera;
    ShangPu shangPu;
    MachineDef def;
    /// <summary>
    /// Backpack entries keyed by item type, filled from GetBackPackData messages.
    /// </summary>
    Dictionary<int, BackPackData> bagData = new Dictionary<int, BackPackData>();

    public override void OnInitData(params object[] initData)
    {
        // initData[0] is the opened shop, or null while the slot is unopened; initData[1] is its
        // definition, which UpdateUI and the reply handlers rely on.
        shangPu = (ShangPu)initData[0];
        def = (MachineDef)initData[1];
        mapCamera = FindAnyObjectByType<MapCamera>();
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_ShangPuInspectView.Item2;

        // Listeners are cleared before adding, so repeated displays do not stack duplicate
        // handlers.
        view.hdm_Btn_close_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_close_Button.onClick.AddListener(CloseSelf);

        view.hdm_Btn_apply_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_apply_Button.onClick.AddListener(HireOrRenewalMenKe);

        UpdateUI();
    }

    private void HireOrRenewalMenKe()
    {
        // Only an unopened slot sends an unlock request, passing the definition's type, land type,
        // 1 and needOpenType; for an opened slot nothing happens, and UpdateUI also disables the
        // button.
        if (shangPu == null)
        {
            MessageSend.SendMachineUnlock(def.type, def.landType, 1, def.needOpenType);
        }
    }

    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }

    public override void OnOpenAE(Action action = null)
    {

    }

    public override void OnCloseAE(Action action = null)
    {
        this.transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    public void HandleEvent(string eventId, IEventArgs args)
    {
    }
    public override void OnMessage(UIFrameMessageStruct message)
    {
        // Handles replies routed to this panel by message id.
        if(message.uiMessageID== MsgEnum.GetBackPackData)
        {
            var result = message.ReadToJson<GetBackPackData>();
            for(var i=0; i<result.data.Length; i++)
            {
                var d = result.data[i];
                // A later entry with the same type replaces the earlier one.
                this.bagData[d.type] = d;
            }
        }
        else if (message.uiMessageID==MsgEnum.MachineUnlock)
        {
            // Unlock and renewal replies both show the server message, re-query that machine type
            // and close this panel; the reply code is not checked first.
            var result = message.ReadToJson<MachineUnlock>();
            ToolFunc.ShowSmartTip(result.msg);
            MessageSend.SendMachineQuery(def.type);
            this.CloseSelf();
        }
        else if(message.uiMessageID== MsgEnum.MachineRenewal)
        {
            var result = message.ReadToJson<MachineRenewal>();
            ToolFunc.ShowSmartTip(result.msg);
            MessageSend.SendMachineQuery(def.type);
            this.CloseSelf();
        }
    }

    private void OnConfrim()
    {

    }

    
    /// <summary>
    /// 更新UI
    /// </summary>
    private void UpdateUI()
    {
        // Each field prefers the opened shop's value and falls back to MachineData lookups by
        // (type, landType) or to the definition; with no shop, the rate line shows the product
        // name, def.outputRatio and "/h", e.g. "name：12/h".
        view.hdm_Title_Text.text = MachineData.GetShowTypeName(def.type, def.landType) ?? "";

        view.hdm_Info_rank_Text.text = shangPu?.rankName ?? MachineData.GetRankName(this.def.type, this.def.landType);
        view.hdm_Info_menke_name_Text.text = shangPu?.name ?? MachineData.GetName(def.type, def.landType) ?? "";
        view.hdm_Info_prod_rate_Text.text = $"{MachineData.GetProductName(def.type, def.landType)}：{shangPu?.prodRate ?? this.def.outputRatio}/h";
        view.hdm_Info_self_promote_TextMeshProUGUI.text = MachineData.GetSelfPromote(def.type, def.landType) ?? "";

        view.hdm_Icon_product_Image.sprite = MachineData.GetProductImage(def.type, def.landType);
        view.hdm_Avatar_Image.sprite = MachineData.GetImage(def.type, def.landType);

        var animatorController = MachineData.GetMachineAnimator(def.type, def.landType);
        if(animatorController != null)
        {
            // An animator controller is loaded only when one is configured; otherwise the avatar
            // keeps its current controller.
            view.hdm_Avatar_Animator.runtimeAnimatorController = HDMAssetsLoad.LoadAssets<RuntimeAnimatorController>(animatorController);
        }

        view.hdm_Info_desc_Text.text = MachineData.GetDesc(this.def.type, this.def.landType);

        ItemData.GetName(MachineData.GetProductId(this.def.type, this.def.landType));
        MachineData.GetName(this.def.type, this.def.landType);
        MachineData.GetRankName(def.type, def.landType);
        // Apply button parts are found by child path; if a path is renamed in the prefab, Find
        // returns null and GetComponent throws.
        Text btnTitle = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/TextA").GetComponent<Text>();
        Image btnIcon = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/icon").GetComponent<Image>();
        Text btnText = view.hdm_Btn_apply_Button.transform.Find("area_btn_txt/TextB").GetComponent<Text>();

        var shopText = $"购买{MachineData.GetMaterialItemName(def.type, def.landType)}→";

        UnityAction shopViewAction = this.ToShopView;

        // An unopened slot shows a fixed 35-day duration; an opened one shows the server end date.
        view.hdm_Info_end_time_desc_Text.text = this.shangPu == null ? $"时长：35天" : this.shangPu.protocolData.endDate + "到期"; 

        view.hdm_Btn_to_supervisor_or_buy_energy_Text.text = shopText;
        // The secondary button always opens the shop view, labelled with the material item name.
        view.hdm_Btn_to_supervisor_or_buy_energy_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_to_supervisor_or_buy_energy_Button.onClick.AddListener(shopViewAction);

        // Unopened: show the open cost needOpenNum with its icon and enable the button. Opened:
        // hide the cost and disable the button, so HireOrRenewalMenKe cannot be reached.
        if (this.shangPu == null)
        {
            btnTitle.text = "开通";
            btnIcon.gameObject.SetActive(true);
            btnText.text = $"{def.needOpenNum}";
            btnText.gameObject.SetActive(true);
            view.hdm_Btn_apply_Button.interactable = true;
        }
        else
        {
            btnTitle.text = "已开通";
            btnIcon.gameObject.SetActive(false);
            btnText.gameObject.SetActive(false);
            view.hdm_Btn_apply_Button.interactable = false;
        }
    }

    private void ScorllValueChangedEvent(Vector2 v2)
    {

    }

    /// <summary>
    /// 设置数据
    /// </summary>
    private void SetData()
    {

    }

    /// <summary>
    /// 设置Item子类
    /// </summary>
    /// <param name="child"></param>
    /// <param name="idx"></param>
    private void SetItemCallback(Transform child, int idx)
    {
        // idx must be below the current cart count, since data builds a fresh list on every call.
        var item = data[idx];
    }

    /// <summary>
    /// 去门客商店购买,跳转UI
    /// </summary>
    private void ToShopView()
    {
        DortaVan.UIFrame.UIAssets.Hdm_ShopView.Item1.ShowUI();
    }
    /// <summary>
    /// 去购买扳手
    /// </summary>
    private void ToBuyWrench()
    {
        DortaVan.UIFrame.UIAssets.Hdm_StoreView.Item1.ShowUI();
    }
    /// <summary>
    /// 去购买能量道具
    /// </summary>
    private void ToBuyEnergyItem()
    {
        DortaVan.UIFrame.UIAssets.Hdm_StoreView.Item1.ShowUI();
    }

    private void ToActivateSupervisor()
    {
        DortaVan.UIFrame.UIAssets.Hdm_ActivateInspectorView.Item1.ShowUI();
    }

    /// <summary>
    /// 岛屿列表
    /// </summary>
    /// <param name="isOn"></param>
    private void IslandList(bool isOn)
    {

    }

    /// <summary>
    /// 租赁记录
    /// </summary>
    private void ShowRecord()
    {
    }
    /// <summary>
    /// 操作说明
    /// </summary>
    private void ShowHowToPlay()
    {
    }

    /// <summary>
    /// Closes with the animation, then destroys the panel from the callback.
    /// </summary>
    public void CloseSelf()
    {
        UIAssets.Hdm_ShangPuInspectView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_ShangPuInspectView.Item1.DestroyUI();
        });
    }
}
#endregion


#region 商铺
/// <summary>
/// Data record for one opened shop; several values are derived from MachineData and
/// ShangPuView.defs by its type and landType.
/// </summary>
public class ShangPu
{
    /// <summary>
    /// Maps landType 0 to 2 to a background sprite asset; bgImg throws KeyNotFoundException for any
    /// other landType.
    /// </summary>
    public static Dictionary<int, string> bgImgMap = new() 
    { 
        {0, "becurrent_quality_009_low@3x.png" },
        {1, "becurrent_quality_009_low@3x.png" },
        {2, "becurrent_quality_010_ordi@3x.png" }    
    };

    public int id;
    public string rankName;

    internal Sprite sprite;

    public double prodRate;

    public double remainingMaterials;           // 材料储量
    public double remainingRent;                 // 租约剩余时间
    public int type;
    public int landType;
    public bool working;                       // 是否正在采集
    public bool placeHolder;

    public MachineQueryData protocolData;


    public string name => MachineData.GetName(type, landType);
    /// <summary>
    /// Loads the sprite on every read.
    /// </summary>
    public Sprite bgImg => HDMAssetsLoad.LoadAssets<Sprite>(bgImgMap[landType]);

    /// <summary>
    /// Rent and material limits come from the definition's endDay and maxPhysicalPower, so both
    /// need def to resolve.
    /// </summary>
    public double maxRent => def.endDay;
    public double maxMaterials => def.maxPhysicalPower;


    /// <summary>
    /// Shared static placeholders, one per land type; a change to their fields is seen everywhere
    /// the same instance is used.
    /// </summary>
    public static ShangPu PlaceHolder0 = new ShangPu { placeHolder = true, landType = 0 };
    public static ShangPu PlaceHolder1 = new ShangPu { placeHolder = true, landType = 1 };
    public static ShangPu PlaceHolder2 = new ShangPu { placeHolder = true, landType = 2 };

    /// <summary>
    /// Looks up the definition by the (type, landType) pair on each read; a pair absent from
    /// ShangPuView.defs throws.
    /// </summary>
    public MachineDef def => ShangPuView.defs[(type, landType)];
}
#endregion
