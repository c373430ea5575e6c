/*
 * Shows the merchant ranking screen and the player's own standing. ShowUIInfo runs on display and
 * on each update. It first fills the player's icon, name, rank and title from UserData, then
 * requests /firm/firmRankList. On a 200 response it replaces the player's rank when found, puts
 * the first three entries on the podium, and passes the rest to a newly created InfinityScrollList
 * through listData. Podium and row buttons open MerchatInfoView with the entry's user id, and the
 * set button uses isJoinStore to choose between the management screen and the join screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using MessageProtocol.Receive;
using UnityEngine.Events;


public class MerchatView : DortaVan.UIFrame.IUIDisplayLife
{
    public GameObject ceil;
    private InfinityScrollList list;
    private DortaVan.UIFrame.AutoMerchatView view;
    /// <summary>
    /// Holds ranking entries from the fourth onward, so index 0 here is rank 4.
    /// </summary>
    private List<ProxyListQueryData> listData = new List<ProxyListQueryData>();

    public override void OnDisplay()
    {
        view = DortaVan.UIFrame.UIAssets.Hdm_MerchatView.Item2;

        view.hdm_BackBtn_Button.onClick.AddListener(() => {
            DortaVan.UIFrame.UIAssets.Hdm_MerchatView.Item1.DestroyUI();
        });

        view.hdm_DesBtn_Button.onClick.AddListener(() => {
            DortaVan.UIFrame.UIAssets.Hdm_MerchatDesView.Item1.ShowUI();
        });

        view.hdm_SetBtn_Button.onClick.AddListener(() => {
            // Members go to management and this screen is destroyed; non-members get the join
            // screen opened on top.
            if(isJoinStore)
            {
                DortaVan.UIFrame.UIAssets.Hdm_MerchatManageView.Item1.ShowUI();
                DortaVan.UIFrame.UIAssets.Hdm_MerchatView.Item1.DestroyUI();
            }
            else 
            {
                DortaVan.UIFrame.UIAssets.Hdm_BecomeMerchatView.Item1.ShowUI();
            }
        });

        ShowUIInfo();
    }

    public override void OnUpdate(params object[] updateData)
    {
        ShowUIInfo();
    }

    private void ShowUIInfo()
    {
        // isJoinStore reads guildId afresh, so these texts follow UserData each time ShowUIInfo
        // runs.
        view.hdm_SetText_Text.text = isJoinStore? "我的商号" : "成为大掌柜";

        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_MyIcon_Image, UserData.userData.headImg));
        view.hdm_MyName_Text.text = UserData.userData.name;
        // For members this is shown until the response replaces it with the real position.
        view.hdm_MyRank_Text.text = isJoinStore? "10+" : "--";
        view.hdm_MyNum_Text.text = isJoinStore? StoreName(MyLevel) : "暂未成为";

        HttpInformationManager.OnGetRequest<ProxyListQuery>("/firm/firmRankList", (result) => {
            // This runs before the code check, so even a non-200 response replaces the previous
            // list object.
            if (list != null)
            {
                list.ForceClearAll();
            }

            list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);

            var tmpData = (ProxyListQuery)result;
            if (tmpData.code != 200)
            {
                ToolFunc.ShowSmartTip(tmpData.msg);
                return;
            }

            // listData is emptied before refilling, so repeated refreshes do not append duplicate
            // rows.
            listData.Clear();

            // Rank is the index plus one, e.g. a match at index 4 shows 5; with no match, the
            // earlier text stays.
            for (int i = 0; i < tmpData.data.Length; i++) 
            {
                if(tmpData.data[i].userId == UserData.userData.userId)
                {
                    view.hdm_MyRank_Text.text = (i+1).ToString();
                }
            }

            // Each podium slot is filled only when the response has enough entries, e.g. with two
            // entries the third slot keeps its earlier content.
            if (tmpData.data.Length != 0)
            {
                StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_FirstIcon_Image, tmpData.data[0].heardImg));
                view.hdm_FirstName_Text.text = ToolFunc.SplitString(tmpData.data[0].name,1,1);
                view.hdm_FirstNum_Text.text = tmpData.data[0].heat.ToString();
                // Listeners are cleared before each refresh adds its own, so each podium button
                // keeps a single handler.
                view.hdm_FirstBg_Button.onClick.RemoveAllListeners();
                view.hdm_FirstBg_Button.onClick.AddListener(() =>{
                    DortaVan.UIFrame.UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(tmpData.data[0].userId);
                });
            }
            if (tmpData.data.Length > 1)
            {
                StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_SecondIcon_Image, tmpData.data[1].heardImg));
                view.hdm_SecondName_Text.text = ToolFunc.SplitString(tmpData.data[1].name,1,1);
                view.hdm_SecondNum_Text.text = tmpData.data[1].heat.ToString();
                view.hdm_SecondBg_Button.onClick.RemoveAllListeners();
                view.hdm_SecondBg_Button.onClick.AddListener(() => {
                    DortaVan.UIFrame.UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(tmpData.data[1].userId);
                });
            }
            if (tmpData.data.Length > 2) 
            {
                StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_ThirdIcon_Image, tmpData.data[2].heardImg));
                view.hdm_ThirdName_Text.text = ToolFunc.SplitString(tmpData.data[2].name,1,1);
                view.hdm_ThirdNum_Text.text = tmpData.data[2].heat.ToString();
                view.hdm_ThirdBg_Button.onClick.RemoveAllListeners();
                view.hdm_ThirdBg_Button.onClick.AddListener(() =>{
                    DortaVan.UIFrame.UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(tmpData.data[2].userId);
                });
            }


            // With three or fewer entries, Init is not called, so the scroll view shows no rows.
            if (tmpData.data.Length > 3)
            {
                for (int i = 3;i < tmpData.data.Length;i++)
                {
                    listData.Add(tmpData.data[i]);
                }

                list.Init(ceil, 15, listData.Count, 10, SetItemCallback);
            }
        });
    }

    private void SetItemCallback(Transform child, int index) 
    {
        int cur = index;
        // Adds 4 because listData starts at the fourth-ranked entry, e.g. index 0 shows rank 4.
        child.Find("rank").GetComponent<Text>().text = (index+4).ToString();
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(child.Find("iconBg/icon").GetComponent<Image>(), listData[index].heardImg));
        child.Find("name").GetComponent<Text>().text = ToolFunc.SplitString(listData[index].name, 1, 1);
        child.Find("num").GetComponent<Text>().text = listData[index].heat.ToString();
        // Clearing first leaves the row with only the handler for its latest index.
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() => {
            DortaVan.UIFrame.UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(listData[cur].userId);
        });
    }

    private bool isJoinStore
    {
        // A guildId of -1 means the player has not joined; any other value counts as a member.
        get { return UserData.userData.guildId != -1; }
    }

    private int MyLevel
    {
        get { return UserData.userData.guildLevel; }
    }
    
    private string StoreName(int level) 
    {
        // Levels 0 and 1 map to titles and 2 to an empty string; any other level falls back to the
        // not-joined text.
        switch (level)
        {
            case 0:
                return "大掌柜";
            case 1:
                return "小掌柜";
            case 2:
                return "";
        }
        return "暂未成为";
    }
}
