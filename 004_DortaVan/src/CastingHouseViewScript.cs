/*
 * Casting house screen showing silver and gold totals and foundry statistics for each type. InitUI
 * runs on display and on every update. It requests backpack data, whose reply fills the currency
 * texts in OnMessage, and sends one statistics request per type. Each statistics reply fills that
 * type's panel and rebinds its deposit and harvest buttons. A successful harvest calls InitUI
 * again, so the whole screen reloads.
 */
using System;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;
using Object = System.Object;

public class CastingHouseViewScript : IUIDisplayLife
{
    private DortaVan.UIFrame.AutoCastingHouseView view;
    
    /// <summary>
    /// Silver amount from the latest backpack reply, passed to the deposit dialog as the player's
    /// current silver. It stays 0 until that reply arrives.
    /// </summary>
    private double silverNum = 0;


    public override void OnDisplay()
    {
        view =DortaVan.UIFrame.UIAssets.Hdm_CastingHouseView.Item2;

        view.hdm_BackButton_Button.onClick.AddListener(() => { DortaVan.UIFrame.UIAssets.Hdm_CastingHouseView.Item1.DestroyUI(); });
        view.hdm_DescButton_Button.onClick.AddListener(() => DortaVan.UIFrame.UIAssets.Hdm_CastDesView.Item1.ShowUI());
        InitUI();
    }

    public override void OnUpdate(params object[] updateData)
    {
        InitUI();
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData data = message.ReadToJson<GetBackPackData>();
            for (int i = 0; i < data.data.Length; i++)
            {
                // Backpack entry type 0 holds silver and type 1 holds gold; both amounts are read
                // from popularity.
                if (data.data[i].type == 0)
                {
                    silverNum = data.data[i].popularity;
                    view.hdm_SilverNum_Text.text = ToolFunc.NumberFormatter(data.data[i].popularity);
                }
                else if (data.data[i].type == 1)
                {
                    view.hdm_GoldNum_Text.text = ToolFunc.NumberFormatter(data.data[i].popularity);
                }
            }
        }
    }

    private void InitUI()
    {
        MessageSend.SendBackPackData(-1);
        // The main view's red dot is hidden first and only turned back on by a reply with
        // something to collect. It ends up shown if any requested type has canBeCollected above 0.
        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_CastRed_RectTransform.gameObject.SetActive(false);
        // Requests types 1 and 2. The replies are asynchronous and may arrive in either order.
        for (int i = 1; i <= 2; i++)
        {
            HttpInformationManager.OnGetRequest<CommonMsg<CastCanCollectInfo>>(
                $"/foundryWorkshop/dataStatistics?type={i}",
                result =>
                {
                    CommonMsg<CastCanCollectInfo> tmpData = (CommonMsg<CastCanCollectInfo>)result;
                    if (tmpData.code != 200)
                    {
                        ToolFunc.ShowSmartTip(tmpData.msg);
                        return;
                    }
                    if (tmpData.data.canBeCollected > 0)
                    {
                        DortaVan.UIFrame.UIAssets.Hdm_MainView.Item2.hdm_CastRed_RectTransform.gameObject.SetActive(true);
                    }
                    Transform tmpTra = null;
                    // The panel is chosen from the type in the reply, not from the loop variable.
                    if (tmpData.data.type == 1)
                    {
                        tmpTra = view.hdm_Bg1_RectTransform;
                    }else if (tmpData.data.type == 2)
                    {
                        tmpTra = view.hdm_Bg2_RectTransform;
                    }else if (tmpData.data.type == 3)
                    {
                        tmpTra = view.hdm_Bg3_RectTransform;
                    }

                    tmpTra.Find("processNum").GetComponent<Text>().text = tmpData.data.toBeCollected.ToString();
                    tmpTra.Find("canGetNum").GetComponent<Text>().text = tmpData.data.canBeCollected.ToString();
                    tmpTra.Find("sum").GetComponent<Text>().text = tmpData.data.totalCollected.ToString();

                    // InitUI runs many times, so old listeners are removed first to keep a single
                    // callback per button.
                    tmpTra.Find("depositBtn").GetComponent<Button>().onClick.RemoveAllListeners();
                    // The lambda reads silverNum when clicked, so the deposit dialog gets the
                    // value from the latest backpack reply.
                    tmpTra.Find("depositBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        //打开存入界面
                        DortaVan.UIFrame.UIAssets.Hdm_CastDepositView.Item1.ShowUI(tmpData.data.type, silverNum);
                    });

                    tmpTra.Find("getBtn").GetComponent<Button>().onClick.RemoveAllListeners();
                    tmpTra.Find("getBtn").GetComponent<Button>().onClick.AddListener(() =>
                    {
                        //提出
                        HttpInformationManager.OnGetRequest<GeneralMsg>(
                            $"/foundryWorkshop/harvest?type={tmpData.data.type}",
                            (d) =>
                            {
                                GeneralMsg msg = (GeneralMsg)d;
                                ToolFunc.ShowSmartTip(msg.msg);
                                if (msg.code != 200) return;
                                // Reloads the whole screen so the counts and currencies reflect
                                // the harvest.
                                InitUI();
                            });
                    });
                });
        }
    }
}
