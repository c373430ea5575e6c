/*
 * Drives the main hub screen and keeps its header, counters and per-world output speed in step
 * with server replies. OnDisplay wires every button and toggle, sends six machine queries,
 * refreshes the header through SetUIInfo, checks notices and hides entries according to platform
 * flags. SetUIInfo sends backpack and "1109" messages whose replies come back through OnMessage,
 * and calls HTTP endpoints for luck and ad cooldown directly. OnMessage dispatches on the message
 * id to update currency, inspector state, the guide step and the outputRates table. The static
 * currentWorldIndustryLevel, set to -1 by the dispatch toggle or to 1 or 2 by ShowWorld, decides
 * which outputRates entries UpdateTotalRateSum adds and which level harvest-all sends.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using GetBackPackData = MessageProtocol.Receive.GetBackPackData;
using MachineHarvestAllByLevel = MessageProtocol.Receive.MachineHarvestAllByLevel;
using MachineQuery = MessageProtocol.Receive.MachineQuery;
using Newtonsoft.Json;
using UnityEngine.Events;
using UnityEngine;
using DortaVan.Hotfix;
using UnityEngine.UI;

public class MainView: IUIDisplayLife
{
    /// <summary>
    /// Assigned only in OnDisplay; every other member reads it, so none of them may run before
    /// OnDisplay.
    /// </summary>
    private AutoMainView view;
    /// <summary>
    /// Static, so the world scene is loaded at most once for all instances; it is set true before
    /// the async load finishes, so a second ShowWorld during loading goes straight to
    /// SetUpUIInWorldView.
    /// </summary>
    public static bool worldSceneLoaded = false;
    /// <summary>
    /// The looping shake on the gift button; it is killed before a new one starts so two shakes
    /// never run at once.
    /// </summary>
    private Tweener giftTween;
    /// <summary>
    /// -1 means the dispatch world, where IsCurrentWorld accepts every machine type; ShowWorld sets
    /// 1 or 2. Static, so it is shared by all instances.
    /// </summary>
    private static int currentWorldIndustryLevel = -1;
    /// <summary>
    /// Machine type to the summed output ratio of its machines in use, filled by MachineQuery
    /// replies; a later reply for the same type overwrites the earlier value.
    /// </summary>
    Dictionary<int, double> outputRates = new Dictionary<int, double>();

    private void Awake()
    {
        InitSDK();
    }
    public override void OnDisplay()
    {
        AudioManager.Instance.ChangeCurBgm("PaiQianBgm");
        view = UIAssets.Hdm_MainView.Item2;
        view.hdm_NameBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_NewPersonalInfoView.Item1.ShowUI();
        });
        view.hdm_GoldBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_MyGoldNumView.Item1.ShowUI();
        });
        view.hdm_SilverBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_YingDingRecordView.Item1.ShowUI();
        });
        view.hdm_MailBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_GetOtherTransferView.Item1.ShowUI();
        });
        view.hdm_CastBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_CastingHouseView.Item1.ShowUI();
        });
        
        view.hdm_MerchatBtn_Button.onClick.AddListener(() =>
        {
            // Fetches fresh user info before opening the merchant view: on code 200 it replaces
            // UserData.userData and opens the view, otherwise it shows the server message and the
            // view stays closed.
            HttpInformationManager.OnPostRequest<MessageProtocol.Receive.GetUserInfo>(MsgEnum.GetUserInfo, new MessageProtocol.Send.NullData(),
                (result) =>
                {
                    MessageProtocol.Receive.GetUserInfo tmpData = (MessageProtocol.Receive.GetUserInfo) result;
                    if (tmpData.code == 200)
                    {
                        UserData.userData = tmpData.data;
                        UIAssets.Hdm_MerchatView.Item1.ShowUI();
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(tmpData.msg);
                    }
                });
        });
        
        view.hdm_ShopBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_StoreView.Item1.ShowUI();
        });
        view.hdm_InspectorBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_ActivateInspectorView.Item1.ShowUI();
        });
        view.hdm_SignBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_SignView.Item1.ShowUI();
        });
        // The first two task buttons both open the achievement quest view with argument 0; the
        // third opens the limited-time view with argument 1.
        view.hdm_TaskBtn1_Button.onClick.AddListener(ShowQuestViewAchivementTab);
        view.hdm_TaskBtn2_Button.onClick.AddListener(ShowQuestViewAchivementTab);
        view.hdm_TaskBtn3_Button.onClick.AddListener(ShowQuestViewLimitedTimeTab);
        view.hdm_MidInfoBtn_Button.onClick.AddListener(() =>
        {
        });
        view.hdm_ADBtn_Button.onClick.AddListener(() =>
        {
            MonoSingleton<AdSetManager>.Instance.ShowReward(RewardPoint.LingLu);;
        });
        // Harvest-all uses the current level; the dispatch toggle hides this button and
        // SetUpUIInWorldView shows it, so it normally sends 1 or 2.
        view.hdm_HandBtn_Button.onClick.AddListener(MachineHarvestAllByLevel);
        view.hdm_WorldBtn_Button.onClick.AddListener(() =>
        {
            SetShowList();
        });
        view.hdm_Gift_Button.onClick.AddListener(() =>
        {
            // Checked against luckyNum from the last queryLuck reply: 99.5 shows the tip and sends
            // nothing, while 100 sends the open request.
            if (UserData.luckyNum < 100)
            {
                ToolFunc.ShowSmartTip("幸运值不够");
                return;
            }
            HttpInformationManager.OnGetRequest<CommonMsg<OpenLuckyGift>>("/zero/openTreasureChest",
                (result) =>
                {
                    CommonMsg<OpenLuckyGift> tmpData = (CommonMsg<OpenLuckyGift>) result;
                    if (tmpData.code == 200)
                    {
                        // SetUIInfo queries luck again, so the fill bar and the gift shake follow
                        // the new value.
                        SetUIInfo();
                        ToolFunc.ShowSmartTip("恭喜获得" + tmpData.data.productName);
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(tmpData.msg);
                    }
                });
        });
        view.hdm_RewardBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_DispatchRewardView.Item1.ShowUI();
        });
        view.hdm_DispatchBtn_Toggle.onValueChanged.AddListener((bo) =>
        {
            // The level is reset and the speed recomputed before the bo check, so the speed text
            // sums every type even when this toggle turns off.
            currentWorldIndustryLevel = -1;
            
            // 在派遣世界中应该计算所有的派遣类机器和商务类机器
            UpdateTotalRateSum();
            
            // Only turning on changes the layout, reversing SetUpUIInWorldView: background and mid
            // panel on, harvest and inspector buttons off.
            if (bo is false) return;
            AudioManager.Instance.ChangeCurBgm("PaiQianBgm");
            view.hdm_BgImage_Image.gameObject.SetActive(true);
            view.hdm_Mid_RectTransform.gameObject.SetActive(true);
            view.hdm_HandBtn_Button.gameObject.SetActive(false);
            view.hdm_InspectorBg_Button.gameObject.SetActive(false);
        });
        view.hdm_WorkshopBtn_Toggle.onValueChanged.AddListener((bo) =>
        {
            // Only the on transition acts; the workshop toggle opens world 1 and the store toggle
            // opens world 2.
            if(bo) ShowWorld(1);
        });
        view.hdm_StoreBtn_Toggle.onValueChanged.AddListener((bo =>
        {
            if(bo) ShowWorld(2);
        }));
        // The industry toggle only shows a tip, so nothing in this class calls ShowWorld with 3.
        view.hdm_IndustryBtn_Toggle.onValueChanged.AddListener((bo =>
        {
            if (bo)
            {
                ToolFunc.ShowSmartTip("暂未开放");
            }
        }));
        view.hdm_GameBtn_Button.onClick.AddListener(() =>
        {
            ToolFunc.ShowSmartTip("暂未开放");
            return;
        });
        view.hdm_BookBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_BookView.Item1.ShowUI();
        });
        view.hdm_DealBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_ShopView.Item1.ShowUI();
        });
        view.hdm_BagBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_BagView.Item1.ShowUI();
        });
        view.hdm_ChildBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_FriendView.Item1.ShowUI();
        });
        view.hdm_RankButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_RankView.Item1.ShowUI();
        });
        // These machine types match the groups in IsCurrentWorld. Answers come back through
        // OnMessage as MachineQuery and fill outputRates.
        MessageSend.SendMachineQuery(MachineData.MachineType.ZhiBuNiao);
        MessageSend.SendMachineQuery(MachineData.MachineType.MoDaoLv);
        MessageSend.SendMachineQuery(MachineData.MachineType.TuBoShu);
        MessageSend.SendMachineQuery(MachineData.MachineType.MeiShiFu);
        MessageSend.SendMachineQuery(MachineData.MachineType.ZhenBaoZhai);
        MessageSend.SendMachineQuery(MachineData.MachineType.ChengYiPu);
        
        // A non-empty argument array lets the luck reply switch on the workshop toggle when
        // openChestNum is above 0; OnUpdate passes no arguments, giving an empty array, so that
        // switch never happens on refresh.
        SetUIInfo(new object[]{1});

        ShowNotice();

        // 商城，礼包，研究中心，交易中心，宝箱，小游戏，下面三个任务
        if (GameGeneralData.IosIsFix == 0)
        {
            // With IosIsFix at 0 these nine entries are hidden, and GuideStep returns early on the
            // same flag, so no guide appears either.
            view.hdm_MerchatBtn_Button.gameObject.SetActive(false);
            view.hdm_ShopBtn_Button.gameObject.SetActive(false);
            view.hdm_BookBtn_Button.gameObject.SetActive(false);
            view.hdm_DealBtn_Button.gameObject.SetActive(false);
            view.hdm_ChildBtn_Button.gameObject.SetActive(false);
            view.hdm_GameBtn_Button.gameObject.SetActive(false);
            view.hdm_TaskBtn1_Button.gameObject.SetActive(false);
            view.hdm_TaskBtn2_Button.gameObject.SetActive(false);
            view.hdm_TaskBtn3_Button.gameObject.SetActive(false);
        }

        if (NetRoot.instance.isAndroidShenHe)
        {
            AndroidShenHeLiuCheng();
        }
    }

    /// <summary>
    /// Runs after a "1124" reply has stored the step. It shows nothing while the real-name or
    /// bind-phone view is registered, when isNeiCe is set, or when IosIsFix is 0; resetGuide forces
    /// None, which the next branch turns into GameStart.
    /// </summary>
    void GuideStep()
    {
        if (UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey("RealNameAuthentication")||
            UIFrameRuntime.Get.frameStore.allUIDict.ContainsKey("BindPhoneView"))
        {
            return;
        }

        if (NetRoot.instance.isNeiCe)
        {
            return;
        }
        if (GameGeneralData.IosIsFix == 0)
        {
            return;
        }
        if (NetRoot.instance.resetGuide)
        {
            GameGeneralData.guideStep = GuideType.None;
        }
        
        // Each branch opens its view after a one-second delay. None and GameStart store GameStart
        // and show the guide view; NewHandTask moves to ClickTask first; ClickTask and ClickChest
        // reshow the click guide unchanged; any other step shows nothing.
        if (GameGeneralData.guideStep == GuideType.None || GameGeneralData.guideStep == GuideType.GameStart)
        {
            GameGeneralData.guideStep = GuideType.GameStart;
            ToolFunc.DelayFunc(1.0f, () =>
            {
                UIAssets.Hdm_GuideView.Item1.ShowUI();
            }, 0);
        }
        else if (GameGeneralData.guideStep == GuideType.ClickTask || GameGeneralData.guideStep == GuideType.ClickChest)
        {
            ToolFunc.DelayFunc(1.0f, () =>
            {
                UIAssets.Hdm_GuideClickView.Item1.ShowUI();
            }, 0);
        }
        else if (GameGeneralData.guideStep == GuideType.NewHandTask)
        {
            GameGeneralData.guideStep = GuideType.ClickTask;
            ToolFunc.DelayFunc(1.0f, () =>
            {
                UIAssets.Hdm_GuideClickView.Item1.ShowUI();
            }, 0);
        }
        else if (GameGeneralData.guideStep == GuideType.NewHandTaskSuccess)
        {
            ToolFunc.DelayFunc(1.0f, () =>
            {
                UIAssets.Hdm_GuideView.Item1.ShowUI();
            }, 0);
        }
    }
    
    /// <summary>
    /// Two chained requests: the count comes first, then page 1 with up to 999 notices is fetched
    /// and stored in GameGeneralData.noticeList. The inner callback compares the stored
    /// "NoticeNum", which reads 0 when never set, with the outer count: stored 3 against server 5
    /// opens the mail view and stores 5, and the next run finds 5 &lt; 5 false.
    /// </summary>
    void ShowNotice()
    {
        HttpInformationManager.OnGetRequest<GeneralDataMsg>("/systemNotice/count",
            (result) =>
            {
                // 公告列表
                GeneralDataMsg tmpData = (GeneralDataMsg) result;
                if (tmpData.code == 200)
                {
                    SendNotice msg = new SendNotice
                    {
                        pageNum = 1,
                        pageSize = 999
                    };
                    HttpInformationManager.OnPostRequest<CommonMsg<GetNoticeData>>("/systemNotice", msg,
                        (d) =>
                        {
                            CommonMsg<GetNoticeData> noticeData = (CommonMsg<GetNoticeData>) d;
                            if (noticeData.code == 200)
                            {
                                int num = PlayerPrefs.GetInt("NoticeNum");

                                GameGeneralData.noticeList = noticeData.data.list;
                                // 如果版本不同 自动打开公告
                                if (num < tmpData.data)
                                {
                                    UIAssets.Hdm_MailView.Item1.ShowUI();
                                    PlayerPrefs.SetInt("NoticeNum",(int)tmpData.data);
                                }
                            }
                        });
                }
            });
    }

    private void SetShowList()
    {
        // Below 0.2 the list counts as closed and tweens to 1, otherwise to 0, over 0.2 s;
        // ShowWorld only collapses it at 0.9 or more, so a list caught mid-tween between those
        // values is left alone.
        view.hdm_DownList_RectTransform.DOScaleX(view.hdm_DownList_RectTransform.localScale.x < 0.2f ? 1 : 0, 0.2f);
    }

    public override void OnUpdate(params object[] updateData)
    {
        SetUIInfo();
    }

    /// <summary>
    /// Sends the backpack and "1109" messages, whose replies OnMessage handles, sets name and icon
    /// from UserData.userData, then makes two HTTP calls. updateData is read only inside the luck
    /// callback.
    /// </summary>
    void SetUIInfo(params object[] updateData)
    {
        MessageSend.SendBackPackData();
        MessageSend.SendMessagePack("1109");
        
        view.hdm_Name_Text.text = UserData.userData.name;
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_Icon_Image,UserData.userData.headImg));

        GameManager.instance.FixRefAllRedDot();
        HttpInformationManager.OnGetRequest<GeneralFloatDataMsg>("/zero/queryLuck",
            (result) =>
            {
                // 幸运值
                GeneralFloatDataMsg tmpData = (GeneralFloatDataMsg) result;
                if (tmpData.code == 200)
                {
                    UserData.luckyNum = tmpData.data;
                    
                    // When msg is non-empty it carries openChestNum as text; int.Parse throws if
                    // that text is not an integer.
                    if (tmpData.msg != "")
                    {
                        UserData.openChestNum = int.Parse(tmpData.msg);
                    }
                    view.hdm_MidTime_Text.text = UserData.openChestNum > 0 ? "每日20时-22时可参与" : "初次开宝箱必得3种凡品门客";
                    if (UserData.openChestNum > 0 && updateData!=null && updateData.Length>0)
                        view.hdm_WorkshopBtn_Toggle.isOn = true;

                    // At 100 or more, a ClickAD guide step moves to ClickChest and the click guide
                    // opens, and the gift starts an endless shake of 10 degrees on z, lasting 1 s
                    // with vibrato 7; below 100 any running shake is stopped.
                    if (UserData.luckyNum >= 100)
                    {
                        if (GameGeneralData.guideStep == GuideType.ClickAD)
                        {
                            GameGeneralData.guideStep = GuideType.ClickChest;
                            UIAssets.Hdm_GuideClickView.Item1.ShowUI();
                        }

                        if (giftTween != null)
                        {
                            giftTween.Pause();
                            giftTween.Kill();
                            giftTween = null;
                        }
                        giftTween = view.hdm_Gift_Button.GetComponent<RectTransform>().DOShakeRotation(1.0f,new Vector3(0,0,10),7).SetLoops(-1);
                    }
                    else
                    {
                        if (giftTween != null)
                        {
                            giftTween.Pause();
                            giftTween.Kill();
                            giftTween = null;
                        }
                    }

                    view.hdm_FillNum_Text.text = $"幸运值:{tmpData.data}/100";
                    view.hdm_Fill_Image.fillAmount = tmpData.data / 100;
                }
            });

        HttpInformationManager.OnGetRequest<GeneralDataMsg>("/zero/lastTime",
            (result) =>
            {
                // 广告时间
                GeneralDataMsg tmpData = (GeneralDataMsg) result;
                if (tmpData.code == 200)
                {
                    long time = tmpData.timestamp;
                    long lastTime = tmpData.data;
                    // Both values are in milliseconds, with a 300 s cooldown after lastTime.
                    // Example: lastTime 1,000,000 and timestamp 1,120,000 give 1,300,000 >
                    // 1,120,000, so the button is disabled and the countdown gets (1000 + 300) -
                    // 1120 = 180 s.
                    if (lastTime + 300 * 1000 > time)
                    {
                        view.hdm_ADBtn_Button.enabled = false;
                        view.hdm_ADBtn_Image.sprite = HDMAssetsLoad.LoadAssets<Sprite>("becurrent_other_btn1_007@3xSet.png");
                        view.hdm_ADText_Text.color = new Color(0,0,0,1);
                        
                        StartCoroutine(IADTime((int)((lastTime / 1000 + 300) - time / 1000)));
                    }
                    else
                    {
                        SetADButtonReady();
                        
                        StopCoroutine("IADTime");
                    }
                }
            });
    }

    IEnumerator IADTime(int time)
    {
        // Each tick updates the text first and then waits, so the last label shown reads "0:1".
        // When the loop ends the button is enabled again as after a reply with no cooldown, and
        // the label is left as is.
        while (time>0)
        {
            // Seconds are not zero-padded, so 65 shows as "1:5".
            view.hdm_ADText_Text.text = $"{time/60}:{time%60}后观看";
            yield return new WaitForSeconds(1.0f);
            time --;
        }
        SetADButtonReady();
    }

    /// <summary>
    /// The ad button as it is with no cooldown: enabled, on its normal background.
    /// </summary>
    void SetADButtonReady()
    {
        view.hdm_ADBtn_Button.enabled = true;
        view.hdm_ADBtn_Image.sprite = HDMAssetsLoad.LoadAssets<Sprite>("button_bg.png");
        view.hdm_ADText_Text.color = new Color(0,0,0,1);
    }

    /// <summary>
    /// Initialises the DuoYou manager and passes its config, then the ad manager that the ad
    /// button's ShowReward uses.
    /// </summary>
    void InitSDK()
    {
        MonoSingleton<DuoYouManage>.Instance.Init();
        
        MonoSingleton<DuoYouManage>.Instance.InitConfig("YOUR_APP_ID",
            "YOUR_APP_KEY", "channel");
        
        MonoSingleton<AdSetManager>.Instance.Init();
    }

    /// <summary>
    /// Replies are matched by message id; only the backpack reply shows a server message on
    /// failure, and the harvest and unlock replies refresh the main view whatever their code.
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData tmpData = message.ReadToJson<GetBackPackData>();
            if (tmpData.code == 200)
            {
                // Entries with type 0 set the silver text and type 1 the gold text, both from
                // popularity; other types are ignored.
                for (int i = 0; i < tmpData.data.Length; i++)
                {
                    if (tmpData.data[i].type == 0)
                    {
                        view.hdm_SilverNum_Text.text = ToolFunc.NumberFormatter(tmpData.data[i].popularity);
                    }
                    else if (tmpData.data[i].type == 1)
                    {
                        view.hdm_GoldNum_Text.text = ToolFunc.NumberFormatter(tmpData.data[i].popularity);
                    }
                }
            }
            else
            {
                ToolFunc.ShowSmartTip(tmpData.msg);
            }
        }else if (message.uiMessageID == "1109")
        {
            CommonMsg<InspectorInfo> tmpData = message.ReadToJson<CommonMsg<InspectorInfo>>();
            if (tmpData.code == 200)
            {
                UserData.userInspector = tmpData.data.userMessage;
                // Only the first inspector entry is checked, against local DateTime.Now; an active
                // one shows whole days left, so 2 days 5 hours shows 2天.
                if (UserData.userInspector!= null && UserData.userInspector.Length>0)
                {
                    if (UserData.userInspector[0].endDateTime > DateTime.Now)
                    {
                        //剩余时间
                        TimeSpan timeSpan = (UserData.userInspector[0].endDateTime - DateTime.Now);
                        view.hdm_InspectorDes_Text.text = "监察员增产中";
                        view.hdm_InspectorTime_Text.text = $"{timeSpan.Days}天 <color=\"#CC0000\">续时→</color>";
                    }
                    else
                    {
                        view.hdm_InspectorDes_Text.text = $"监察员休息中";
                        view.hdm_InspectorTime_Text.text = $"<color=\"#CC0000\">点击激活</color>";
                    }
                }
                else
                {
                    view.hdm_InspectorDes_Text.text = $"监察员休息中";
                    view.hdm_InspectorTime_Text.text = $"<color=\"#CC0000\">点击激活</color>";
                }
            }
        }else if (message.uiMessageID == MsgEnum.MachineHarvestAllByLevel)
        {
            MachineHarvestAllByLevel tmpData = message.ReadToJson<MachineHarvestAllByLevel>();
            ToolFunc.ShowSmartTip(tmpData.msg);
            UIAssets.Hdm_MainView.Item1.UpdateUI();
        }else if (message.uiMessageID == MsgEnum.MachineHarvest)
        {
            UIAssets.Hdm_MainView.Item1.UpdateUI();
        }else if (message.uiMessageID == MsgEnum.MachineUnlock)
        {
            UIAssets.Hdm_MainView.Item1.UpdateUI();
        }else if (message.uiMessageID == MsgEnum.MachineQuery)
        {
            MachineQuery tmpData = message.ReadToJson<MachineQuery>();
            if (tmpData.code == 200)
            {
                // msg carries the machine type as a number. Ratios 2, 3 and 5 with reference
                // counts 1, 0 and 4 sum to 7, because idle machines add nothing. The speed text is
                // refreshed even when the code is not 200.
                int type = int.Parse(tmpData.msg);
                double rateSum = tmpData.data.Select(d => d.referenceCount > 0 ? d.outputRatio : 0).Sum();
                outputRates[type] = rateSum;
            }
            UpdateTotalRateSum();
        }
        else if (message.uiMessageID == "1124")
        {
            // The stored step is cast straight from the server state, and GuideStep then decides
            // which guide, if any, to open.
            CommonMsg<GetOrSaveGuideStep> tmpData = message.ReadToJson<CommonMsg<GetOrSaveGuideStep>>();
            if (tmpData.code == 200 && tmpData.data!=null)
            {
                GameGeneralData.guideStep = (GuideType) tmpData.data.state;
                GuideStep();
            }
        }
    }

    void ShowQuestViewWelfareTab()
    {
        ShowQuestView(2);
    }
    
    void ShowQuestViewLimitedTimeTab()
    {
        UIAssets.Hdm_XianShiQuestView.Item1.ShowUI(new object[]{1});
    }

    void ShowQuestViewAchivementTab()
    {
        UIAssets.Hdm_ChengJiuQuestView.Item1.ShowUI(new object[]{0});
    }
    
    void ShowQuestView(int tabIdx)
    {
        UIAssets.Hdm_QuestView.Item1.ShowUI(new object[]{tabIdx});
    }

    void MachineHarvestAllByLevel()
    {
        MessageSend.SendMachineHarvestAllByLevel(currentWorldIndustryLevel);
    }
    
    /// <summary>
    /// Picks the music by index, with an empty name for anything but 1 to 3. It collapses the open
    /// list, sets the level and recomputes the speed before the world UI appears, loading the scene
    /// first only on the first call.
    /// </summary>
    public void ShowWorld(int toWorldIdx)
    {
        var bgmName = toWorldIdx switch
        {
            1 => "ZuoFangBGM",
            2 => "ShangPuBGM",
            3 => "ChanYeBGM",
            _ => ""
        };
        AudioManager.Instance.ChangeCurBgm(bgmName);
        if (view.hdm_DownList_RectTransform.localScale.x >= 0.9f)
        {
            SetShowList();
        }
        currentWorldIndustryLevel = toWorldIdx;
        UpdateTotalRateSum();
        if (worldSceneLoaded)
        {
            SetUpUIInWorldView();
        }
        else
        {
            worldSceneLoaded = true;
            ToolFunc.LoadSceneAsync("GameWorld.unity", () =>
            {
                SetUpUIInWorldView();
                Debug.Log($"scene load complete:{1}");
            });
        }
    }

    private void SetUpUIInWorldView()
    {
        // WorldView takes a zero-based index, so level 1 sends 0 and level 2 sends 1; the
        // inspector button shows only in world 1.
        UIAssets.Hdm_WorldView.Item1.ShowUI(new object[]{currentWorldIndustryLevel - 1});
        view.hdm_HandBtn_Button.gameObject.SetActive(true);
        view.hdm_BgImage_Image.gameObject.SetActive(false);
        view.hdm_InspectorBg_Button.gameObject.SetActive(currentWorldIndustryLevel == 1);
        view.hdm_Mid_RectTransform.gameObject.SetActive(false);
    }

    private void UpdateTotalRateSum()
    {
        // Example: with outputRates {1: 4, 7: 2.5, 8: 1}, level 2 gives 3.5 and level -1 gives
        // 7.5.
        double totalRateSum = outputRates.Where(kvp => IsCurrentWorld(kvp.Key)).Select(kvp => kvp.Value).Sum();
        view.hdm_Speed_Text.text = $"速率:{totalRateSum}/h";
    }
    
    private bool IsCurrentWorld(int type)
    {
        if (currentWorldIndustryLevel == -1)
        {
            return true;
        }
        
        
        bool isTypeMatchingWorld = false;
        // Level 1 accepts types 1 to 3 and level 2 accepts types 7 to 9; any other level, 3
        // included, accepts none, so the speed reads 0.
        if (currentWorldIndustryLevel == 1)
        {
            isTypeMatchingWorld = type == 1 || type == 2 || type == 3;
        }
        else if (currentWorldIndustryLevel == 2)  // 商铺世界
        {
            isTypeMatchingWorld = type == 7 || type == 8 || type == 9;
        }
        return isTypeMatchingWorld;
    }

    /// <summary>
    /// The popup opens unless the "AndroidShenHe" preference is 1, which includes when it was never
    /// set; the real-name view opens when isSign is neither 1 nor 2.
    /// </summary>
    private void AndroidShenHeLiuCheng()
    {
        if (PlayerPrefs.GetInt("AndroidShenHe")!=1)
        {
            UIAssets.Hdm_ShiLingPopUP.Item1.ShowUI();
        }
        if (UserData.userData.isSign != 1 && UserData.userData.isSign !=2)
        {
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowUI();
            UIAssets.Hdm_RealNameAuthentication.Item1.ShowAE(null);
        }
    }
}
