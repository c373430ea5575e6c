/*
 * Runs the firm management screen, which switches layout by the current user's cached guildLevel.
 * OnDisplay wires the navigation buttons and then calls ShowUIInfo. OnUpdate calls it again; the
 * add, cancel and create popups trigger this through UpdateUI. Both layouts fetch the same member
 * list, drop the current user and store the rest in guildInfo. They then rebuild the scroll list,
 * whose item callbacks read from guildInfo.
 */
using System;
using System.Collections.Generic;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class MerchatManageView : IUIDisplayLife
{
    #region Property

    /// <summary>
    /// Row template for the scroll list. Its children are found by path (iconBg/mask/icon, name,
    /// ID, tip, tip/myLv, cancelBtn), so renaming them in the prefab breaks row setup.
    /// </summary>
    public GameObject ceil;

    InfinityScrollList list;

    AutoMerchatManageView view;

    #endregion

    #region override

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MerchatManageView.Item2;

        view.hdm_BackBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_MerchatManageView.Item1.DestroyUI(); });

        view.hdm_DesBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_MerchatDesView.Item1.ShowUI(); });

        view.hdm_HotBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_MerchatView.Item1.ShowUI();
            // The merchant view is shown with its animator disabled, so it appears without its
            // opening animation; this screen is destroyed afterwards.
            UIAssets.Hdm_MerchatView.Item2.hdm_MerchatView_RectTransform.GetComponent<Animator>().enabled = false;
            UIAssets.Hdm_MerchatManageView.Item1.DestroyUI();
        });
        view.hdm_AddBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_MerchatAddView.Item1.ShowUI(); });
        view.hdm_SelfInfoBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_MerchatMemberInfoView.Item1.ShowUI(UserData.userData.userId);
        });
        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
        ShowUIInfo();
    }

    public override void OnUpdate(params object[] updateData)
    {
        ShowUIInfo();
    }

    void ShowUIInfo()
    {
        // Level 0 shows the add button, clears the set button's action and lists members with
        // cancel buttons.
        if (MyLevel == 0)
        {
            view.hdm_Title_Text.text = "商号管理";
            view.hdm_MyLvBg_Image.sprite = HDMAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_001@3x.png");
            view.hdm_AddBtn_Button.gameObject.SetActive(true);
            view.hdm_SetText_Text.text = "我的商号";
            // Clearing listeners stops repeated ShowUIInfo calls from stacking handlers on the set
            // button.
            view.hdm_SetBtn_Button.onClick.RemoveAllListeners();
            ShowBeGive();
        }
        else if (MyLevel == 1)
        {
            view.hdm_Title_Text.text = "我的商号";
            view.hdm_MyLvBg_Image.sprite = HDMAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_002@3x.png");
            view.hdm_AddBtn_Button.gameObject.SetActive(false);
            view.hdm_SetText_Text.text = "成为大掌柜";
            view.hdm_SetBtn_Button.onClick.RemoveAllListeners();
            view.hdm_SetBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_BecomeMerchatView.Item1.ShowUI(); });
            ShowMyStore();
        }


        view.hdm_MyLv_Text.text = StoreName(MyLevel);
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_MyIcon_Image, UserData.userData.headImg));
        view.hdm_MyName_Text.text = UserData.userData.name;
    }

    /// <summary>
    /// 显示商号成员（大掌柜可管理）
    /// </summary>
    void ShowBeGive()
    {
        HttpInformationManager.OnGetRequest<GuildUserDataList>(
            $"/firm/memberList?guildId={UserData.userData.guildId}&pageNum=1&pageSize=9999", (result) =>
            {
                GuildUserDataList data = (GuildUserDataList) result;
                // The old list is cleared and replaced before the code check, so a failed request
                // leaves an empty list.
                if (list!=null)
                {
                    list.ForceClearAll();
                }

                list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
                if (data.code != 200)
                {
                    ToolFunc.ShowSmartTip(data.msg);
                    return;
                }
                // Both layouts share guildInfo and clear it on each reply, so the row callbacks
                // read the latest response.
                guildInfo.Clear();
                for (int i = 0; i < data.data.list.list.Length; i++)
                {
                    // The current user is skipped, so the row count leaves them out: if 5 members
                    // come back including the user, 4 rows are built.
                    if (data.data.list.list[i].userId!=UserData.userData.userId)
                        guildInfo.Add(data.data.list.list[i]);
                }
                list.Init(this.ceil,8,guildInfo.Count,10f, SetBeGiveItem);
            });
    }

    void SetBeGiveItem(Transform child, int index)
    {
        int cur = index;
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(child.Find("iconBg/mask/icon").GetComponent<Image>(),guildInfo[cur].heardImg));
        child.Find("name").GetComponent<Text>().text = guildInfo[cur].name;
        child.Find("ID").GetComponent<Text>().text = $"ID:{guildInfo[cur].userId}";
        child.Find("tip").gameObject.SetActive(false);
        child.Find("cancelBtn").gameObject.SetActive(true);
        // The scroll list reuses rows, so listeners are removed before new ones are added;
        // otherwise handlers from earlier rows would pile up.
        child.Find("cancelBtn").GetComponent<Button>().onClick.RemoveAllListeners();
        child.Find("cancelBtn").GetComponent<Button>().onClick.AddListener(() =>
        {
            // In this layout the cancel button opens the member info view, while tapping the row
            // itself opens MerchatInfoView.
            UIAssets.Hdm_MerchatMemberInfoView.Item1.ShowUI(guildInfo[cur].userId );
        });
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(guildInfo[cur].userId);
        });
    }
    /// <summary>
    /// 显示自己的商号
    /// </summary>
    void ShowMyStore()
    {
        HttpInformationManager.OnGetRequest<GuildUserDataList>(
            $"/firm/memberList?guildId={UserData.userData.guildId}&pageNum=1&pageSize=9999", (result) =>
            {
                GuildUserDataList data = (GuildUserDataList) result;
                if (list != null)
                {
                    list.ForceClearAll();
                }
                list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
                if (data.code == 200)
                {
                    guildInfo.Clear();
                    for (int i = 0; i < data.data.list.list.Length; i++)
                    {
                        if (data.data.list.list[i].userId!=UserData.userData.userId)
                            guildInfo.Add(data.data.list.list[i]);
                    }
                    
                    list.Init(this.ceil, 10, guildInfo.Count, 10f, SetMyStoreItem);
                }
                else
                {
                    ToolFunc.ShowSmartTip(data.msg);
                }
            });
    }

    void SetMyStoreItem(Transform child, int index)
    {
        int cur = index;
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(child.Find("iconBg/mask/icon").GetComponent<Image>(),guildInfo[cur].heardImg));
        child.Find("name").GetComponent<Text>().text = guildInfo[cur].name;
        child.Find("ID").GetComponent<Text>().text = $"ID:{guildInfo[cur].userId}";
        child.Find("tip").gameObject.SetActive(true);
        child.Find("cancelBtn").gameObject.SetActive(false);
        // The badge sprite is set for levels 0 and 1 only; other levels keep whatever sprite the
        // reused row last had.
        if (guildInfo[cur].level == 0)
        {
            child.Find("tip").GetComponent<Image>().sprite =
                HDMAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_001@3x.png");
        }
        else if (guildInfo[cur].level == 1)
        {
            child.Find("tip").GetComponent<Image>().sprite =
                HDMAssetsLoad.LoadAssets<Sprite>("A01.1_float_bot_002@3x.png");
        }
        child.Find("tip/myLv").GetComponent<Text>().text = StoreName(guildInfo[cur].level);
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            UIAssets.Hdm_MerchatInfoView.Item1.ShowUI(guildInfo[cur].userId);
        });
    }

    /// <summary>
    /// This is read from UserData on every access, so a change made elsewhere, such as
    /// BecomeMerchatView setting it to 0, shows on the next ShowUIInfo.
    /// </summary>
    private int MyLevel
    {
        get { return UserData.userData.guildLevel; }
    }

    /// <summary>
    /// Levels 0 and 1 each have their own title, 2 gives an empty string and any other value gives
    /// a default title.
    /// </summary>
    string StoreName(int level)
    {
        switch (level)
        {
            case 0:
                return "大掌柜";
            case 1:
                return "小掌柜";
            case 2:
                return "";
            default:
                return "暂无称号";
        }
    }
    #endregion
    private List<GuildUserInfo> guildInfo = new List<GuildUserInfo>();
}
