/*
 * Leaderboard screen with two tabs, invites and contributions, chosen by toggles. Opening the view
 * or turning a toggle on clears the scroll list, shows the player's avatar and name, and after 0.5
 * s requests the chart for whichever toggle is on. The reply fills rankData, pads it to 20
 * placeholder rows and works out the player's own rank. It then initialises the
 * InfinityScrollList, passing SetItem to fill each row from rankData and redBag.
 */
using System;
using System.Collections.Generic;
using MessageProtocol.Receive;
using DortaVan.UIFrame;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using YooAsset;
using UObject = UnityEngine.Object;

public class RankView : IUIDisplayLife
{
    //模板
    public GameObject ceil;
    /// <summary>
    /// Both tabs share this list. It is cleared at the start of each successful reply, so the two
    /// charts never mix.
    /// </summary>
    private List<MessageProtocol.Receive.RankData> rankData = new List<RankData>();

    /// <summary>
    /// Reward amounts by row index: index 0 (rank 1) gives 50000 and index 19 (rank 20) gives 600.
    /// The array has exactly 20 entries, matching the index &lt; 20 guard in SetItem.
    /// </summary>
    private int[] redBag = new[]
        {50000,20000,10000,5000,3000,2000,1000,1000,1000,1000,800,800,800,800,800,600,600,600,600,600};

    //默认头像
    private Sprite defaultSprite;
    //滚动列表工具
    InfinityScrollList list;

    AutoRankView view;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_RankView.Item2;
        //点击返回
        view.hdm_BackBtn_Button.onClick.AddListener(()=>
        {
            UIAssets.Hdm_RankView.Item1.DestroyUI();    
        });
        // Only turning a toggle on reloads; a toggle turning off does nothing.
        view.hdm_InviteBtn_Toggle.onValueChanged.AddListener(bo =>
        {
            if (bo)
            {
                view.hdm_DescText_Text.text = "*30天内，每成功邀请1名好友签到，有效人数+1，活动结束后发放奖励，数据30分钟更新1次。";
                ShowUIInfo();
            }
        });
        view.hdm_GetBtn_Toggle.onValueChanged.AddListener(bo =>
        {
            if (bo)
            {
                view.hdm_DescText_Text.text = "*30天内，好友经营收获，增加贡献，活动结束后发放奖励，数据30分钟更新1次。";
                ShowUIInfo();
            }
        });
        
        // Created in OnDisplay before the first ShowUIInfo, which needs it for clearing and for
        // the later Init in SetHttp.
        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
        //获取初始图片
        defaultSprite = view.hdm_FirstIcon_Image.sprite;
        ShowUIInfo();
    }

    ///显示界面
    private void ShowUIInfo()
    {
        // Clears the rows of the previous tab before the new request. The clear is skipped while
        // list has not been created.
        if (list!=null)
        {
            list.ForceClearAll();
        }
        // The avatar loads through a coroutine from UserData.userData.headImg, so the name can
        // appear before the image.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_MyIcon_Image, UserData.userData.headImg));
        view.hdm_MyName_Text.text = UserData.userData.name;

        // The chart request waits 0.5 s. SetHttp reads the toggle states at that time, not when
        // ShowUIInfo was called.
        ToolFunc.DelayFunc(0.5f, SetHttp);

    }


    /// <summary>
    /// Picks the endpoint from the toggles, invite chart first. If neither toggle is on, no request
    /// is made and the list stays cleared.
    /// </summary>
    private void SetHttp()
    {
        //邀请排行
        if (view.hdm_InviteBtn_Toggle.isOn)
        {
            view.hdm_DescText_Text.text = "*30天内，每成功邀请1名好友签到，有效人数+1，活动结束后发放奖励，数据30分钟更新1次。";
            HttpInformationManager.OnGetRequest<CommonMsg<InviteRankInfo>>("/invite/invitationCharts",
                result =>
                {
                    var Result = (CommonMsg<InviteRankInfo>) result;
                    if (Result.code == 200)
                    {
                        rankData.Clear();
                        view.hdm_Des3_Text.text = "邀请人数";
                        view.hdm_MyNum_Text.text ="邀请人数:" + Result.data.invitationCount.ToString();
                        // The default rank is "--" with no invites and "30+" otherwise. The loop
                        // below replaces it with the 1-based position if the player's userId
                        // appears; found at index 4 shows "5".
                        view.hdm_MyRank_Text.text = Result.data.invitationCount <= 0 ? "--" : "30+";
                        for (int i = 0; i < Result.data.starRankingPoList.Length; i++)
                        {
                            if (Result.data.starRankingPoList[i].userId == UserData.userData.userId)
                            {
                                view.hdm_MyRank_Text.text = (i + 1).ToString();
                            }
                        }
                        if (Result.data.starRankingPoList.Length != 0)
                        {
                            for (int i = 0; i < Result.data.starRankingPoList.Length; i++)
                            {
                                rankData.Add(Result.data.starRankingPoList[i]);
                            }
                        }
                        // Pads up to 20 rows with placeholders marked by userId -999. A reply with
                        // 13 entries gets 7 placeholders, and one with 20 or more gets none.
                        for (int i = rankData.Count; i < 20; i++)
                        {
                            rankData.Add(new RankData()
                            {
                                name = "虚位以待",
                                userId = -999,
                            });
                        }
                        // The row count is rankData.Count, so it is at least 20 and goes above 20
                        // when the server returns more entries.
                        list.Init(ceil, 10, rankData.Count, 10, SetItem);
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(Result.msg);
                    }
                });
        }

        //贡献排行
        else if (view.hdm_GetBtn_Toggle.isOn)
        {
            view.hdm_DescText_Text.text = "*30天内，好友经营收获，增加贡献，活动结束后发放奖励，数据30分钟更新1次。";
            HttpInformationManager.OnGetRequest<CommonMsg<IncomeRankInfo>>("/invite/incomeCharts",
                result =>
                {
                    var Result = (CommonMsg<IncomeRankInfo>) result;
                    if (Result.code == 200)
                    {
                        rankData.Clear();
                        view.hdm_Des3_Text.text = "累计贡献";
                        view.hdm_MyNum_Text.text = "累计贡献:" + Result.data.incomeCount.ToString();
                        view.hdm_MyRank_Text.text = Result.data.incomeCount <= 0 ? "--" : "30+";
                        for (int i = 0; i < Result.data.incomeInfoChartsPos.Length; i++)
                        {
                            if (Result.data.incomeInfoChartsPos[i].userId == UserData.userData.userId)
                            {
                                view.hdm_MyRank_Text.text = (i + 1).ToString();
                            }
                        }
                        if (Result.data.incomeInfoChartsPos.Length != 0)
                        {
                            for (int i = 0; i < Result.data.incomeInfoChartsPos.Length; i++)
                            {
                                rankData.Add(Result.data.incomeInfoChartsPos[i]);
                            }
                        }
                        for (int i = rankData.Count; i < 20; i++)
                        {
                            rankData.Add(new RankData()
                            {
                                name = "虚位以待",
                                userId = -999,
                            });
                        }
                        list.Init(ceil, 10, rankData.Count, 10, SetItem);
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(Result.msg);
                    }
                });
        }
    }

    ///设置每一项的内容
    private void SetItem(Transform child, int index)
    {
        //设置排名
        child.Find("rank").GetComponent<Text>().text = (index + 1).ToString();
        // The top three rows show the highlight background. Rows past index 19 hide the reward
        // badge and skip the redBag lookup, which holds only 20 entries.
        child.Find("rankBg").gameObject.SetActive(index < 3);
        child.Find("reward").gameObject.SetActive(index < 20);
        if (index < 20)
        {
            child.Find("reward/Text").GetComponent<Text>().text = "￥" + redBag[index].ToString();
        }

        //设置头像
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(child.Find("iconBg/icon").GetComponent<Image>(),
            rankData[index].heardImg));

        //设置名字相关
        child.Find("name").GetComponent<Text>().text = rankData[index].userId == -999
            ? rankData[index].name
            : ToolFunc.SplitString(rankData[index].name, 1, 1);

        //设置次数
        child.Find("num").GetComponent<Text>().text = rankData[index].count.ToString();

    
        //点击查看商户信息
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        // Listeners are removed first, so a row set up repeatedly keeps only the current handler.
        // Placeholder rows (userId -999) ignore clicks; real rows open the merchant info view with
        // that userId.
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            if (rankData[index].userId == -999)
            {
                return;
            }

            UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(rankData[index].userId);
        });
    }
}
