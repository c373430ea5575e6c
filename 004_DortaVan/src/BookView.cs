/*
 * Shows a collection book of machine definitions in three tabs, and draws each entry white when
 * the player owns it and grey when not. Opening the view asks for definitions. The first
 * definitions reply re-fires the current tab's toggle, and its handler sends one query per machine
 * type in that tab. Each query reply goes through ProcessData, which records owned (type,
 * landType) keys and rebuilds all three tab lists from defs, and then UpdateUI redraws the active
 * tab. The lists, ownership dictionaries and defs are static, so every instance shares them and
 * they survive closing the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DortaVan.Hotfix;
using MessageProtocol;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BookView : DortaVan.UIFrame.IUIDisplayLife
{
    /// <summary>
    /// Widget bindings taken from the UI asset table in OnDisplay; every handler below assumes it
    /// is already set.
    /// </summary>
    private DortaVan.UIFrame.AutoBookView view;
    private InfinityScrollList list;
    public GameObject itemPrefab; //单个Item

    /// <summary>
    /// Full entry list for tab A, with one BookData per definition in that category, owned or not.
    /// ProcessData replaces it as a whole and never edits it in place.
    /// </summary>
    private static List<BookData> dataWithPlaceHoldersTabA = new List<BookData>();
    /// <summary>
    /// Owned entries for tab A, keyed by (type, landType). ProcessData only adds to it, so
    /// ownership builds up across all query replies.
    /// </summary>
    private static Dictionary<(int, int), BookData> realDataDicTabA = new Dictionary<(int, int), BookData>();
    /// <summary>
    /// Same pair of roles as tab A, for the ShangPu category.
    /// </summary>
    private static List<BookData> dataWithPlaceHoldersTabB = new List<BookData>();
    private static Dictionary<(int, int), BookData> realDataDicTabB = new Dictionary<(int, int), BookData>();

    /// <summary>
    /// Owned entries for the ChanYe category, used like realDataDicTabA.
    /// </summary>
    private static Dictionary<(int, int), BookData> realDataDicTabC = new Dictionary<(int, int), BookData>();


    /// <summary>
    /// All machine definitions, keyed by (type, landType). It stays null until the first
    /// GetMachineDefs reply, and while it is null ProcessData drops query replies.
    /// </summary>
    private static Dictionary<(int, int), MachineDef> defs = null;

    private static List<BookData> dataWithPlaceHoldersTabC = new List<BookData>(); //type-id-占位 数据 

    /// <summary>
    /// Active tab: 0 MenKe, 1 ShangPu, 2 ChanYe. This matches the order of toggleArr in OnMessage
    /// and the branches in UpdateUI.
    /// </summary>
    private int tabIdx = 0;
    /// <summary>
    /// Set after the first definitions reply, so later replies refresh defs without firing a tab
    /// query again.
    /// </summary>
    private bool firstInit = false;

    public override void OnDisplay()
    {
        view = DortaVan.UIFrame.UIAssets.Hdm_BookView.Item2;

        view.hdm_BackBtn_Button.onClick.AddListener(CloseSelf);

        list = new InfinityScrollList(view.hdm_ScrollView_ScrollRect);
        view.hdm_MenKeBtn_Toggle.onValueChanged.AddListener(TabMenKe);
        view.hdm_ShangPuBtn_Toggle.onValueChanged.AddListener(TabShangPu);
        view.hdm_ChanYeBtn_Toggle.onValueChanged.AddListener(TabChanYe);

        // Query replies are only used once definitions exist; the reply handler in OnMessage then
        // starts the first tab query.
        MessageSend.SendGetMachineDefs();

        // Draws whatever the static lists already hold, such as data from an earlier opening. On
        // the very first opening they are empty and no items are created.
        UpdateUI();
    }

    public override void OnCloseAE(Action action = null)
    {
        // Plays the PopupFadeIn state and runs the close callback 0.25 s later; CloseSelf passes
        // DestroyUI as that callback.
        view.hdm_Bg_Animator.Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }

    /// <summary>
    /// Rebuilds the grid for the active tab only: it clears the content, then creates one
    /// itemPrefab per list entry and binds entry i to item i. A tabIdx outside 0 to 2 leaves the
    /// content as it is.
    /// </summary>
    private void UpdateUI()
    {
        if (tabIdx == 0)
        {
            ClearUIContent();
            if (dataWithPlaceHoldersTabA != null)
            {
                for (int i = 0; i < dataWithPlaceHoldersTabA.Count; i++)
                {
                    GameObject tmpItem = GameObject.Instantiate(itemPrefab, view.hdm_Content_RectTransform);
                    SetItemCallbackTabA(tmpItem.transform, i);
                }
            }
        }
        else if (tabIdx == 1)
        {
            ClearUIContent();
            if (dataWithPlaceHoldersTabB != null)
            {
                for (int i = 0; i < dataWithPlaceHoldersTabB.Count; i++)
                {
                    GameObject tmpItem = GameObject.Instantiate(itemPrefab, view.hdm_Content_RectTransform);
                    SetItemCallbackTabB(tmpItem.transform, i);
                }
            }
        }
        else if (tabIdx == 2)
        {
            ClearUIContent();
            if (dataWithPlaceHoldersTabC != null)
            {
                for (int i = 0; i < dataWithPlaceHoldersTabC.Count; i++)
                {
                    GameObject tmpItem = GameObject.Instantiate(itemPrefab, view.hdm_Content_RectTransform);
                    SetItemCallbackTabC(tmpItem.transform, i);
                }
            }
        }
    }

    private void ClearUIContent()
    {
        // GameObject.Destroy takes effect at the end of the frame, so until then the old children
        // sit next to the newly created ones.
        foreach (Transform child in view.hdm_Content_RectTransform)
        {
            GameObject.Destroy(child.gameObject);
        }
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetMachineDefs)
        {
            GetMachineDefs list = message.ReadToJson<GetMachineDefs>();
            // ToDictionary throws if two definitions share a (type, landType) pair. Each later
            // reply replaces the whole map.
            defs = list.data.ToDictionary(d => (d.type, d.landType), d => d);
            if (!firstInit)
            {
                Toggle[] toggleArr = new Toggle[]
                {
                    view.hdm_MenKeBtn_Toggle,
                    view.hdm_ShangPuBtn_Toggle,
                    view.hdm_ChanYeBtn_Toggle
                };

                // Turning the toggle off and then on forces a change event with true. The current
                // tab's handler then sends its queries even if the toggle was already on.
                toggleArr[tabIdx].isOn = false;
                toggleArr[tabIdx].isOn = true;

                firstInit = true;
            }
        }
        else if (message.uiMessageID == MsgEnum.MachineQuery)
        {
            MachineQuery list = message.ReadToJson<MachineQuery>();

            // Each tab sends several queries, so this runs once per reply. Each time, the grid is
            // rebuilt with the ownership gathered so far.
            ProcessData(list.data);
            UpdateUI();
        }
    }

    private void SetItem(Transform child, int index)
    {
    }

    /// <summary>
    /// Binds one grid item: the entry's sprite, white when owned and grey otherwise, and a click
    /// that opens the book info view for this entry. Listeners are cleared first so callbacks never
    /// stack on the item.
    /// </summary>
    private void SetItemCallbackTabA(Transform child, int idx)
    {
        var data = dataWithPlaceHoldersTabA[idx];
        child.GetComponent<Image>().sprite = data.Img;
        child.GetComponent<Image>().color = data.own ? Color.white : Color.grey;
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            DortaVan.UIFrame.UIAssets.Hdm_BookInfoView.Item1.ShowUI(data);
        });
    }

    /// <summary>
    /// Same binding as SetItemCallbackTabA, reading the ShangPu list.
    /// </summary>
    private void SetItemCallbackTabB(Transform child, int idx)
    {
        var data = dataWithPlaceHoldersTabB[idx];
        child.GetComponent<Image>().sprite = data.Img;
        child.GetComponent<Image>().color = data.own ? Color.white : Color.grey;
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            DortaVan.UIFrame.UIAssets.Hdm_BookInfoView.Item1.ShowUI(data);
        });
    }

    /// <summary>
    /// Same binding as SetItemCallbackTabA, reading the ChanYe list.
    /// </summary>
    private void SetItemCallbackTabC(Transform child, int idx)
    {
        var data = dataWithPlaceHoldersTabC[idx];
        child.GetComponent<Image>().sprite = data.Img;
        child.GetComponent<Image>().color = data.own ? Color.white : Color.grey;
        child.GetComponent<Button>().onClick.RemoveAllListeners();
        child.GetComponent<Button>().onClick.AddListener(() =>
        {
            DortaVan.UIFrame.UIAssets.Hdm_BookInfoView.Item1.ShowUI(data);
        });
    }


    /// <summary>
    /// Acts only when switched on; the event with false from a toggle turning off is ignored.
    /// Replies redraw whichever tab is active when they arrive.
    /// </summary>
    private void TabMenKe(bool isOn)
    {
        if (isOn)
        {
            Debug.Log($"TabMenKeTabMenKeTabMenKe:{1}");
            tabIdx = 0;
            MessageSend.SendMachineQuery(MachineData.MachineType.ZhiBuNiao);
            MessageSend.SendMachineQuery(MachineData.MachineType.MoDaoLv);
            MessageSend.SendMachineQuery(MachineData.MachineType.TuBoShu);
        }
    }

    private void TabShangPu(bool isOn)
    {
        if (isOn)
        {
            tabIdx = 1;
            MessageSend.SendMachineQuery(MachineData.MachineType.MeiShiFu);
            MessageSend.SendMachineQuery(MachineData.MachineType.ZhenBaoZhai);
            MessageSend.SendMachineQuery(MachineData.MachineType.ChengYiPu);
        }
    }

    private void TabChanYe(bool isOn)
    {
        if (isOn)
        {
            tabIdx = 2;
            MessageSend.SendMachineQuery(MachineData.MachineType.BiaoJu);
            MessageSend.SendMachineQuery(MachineData.MachineType.KeZhan);
            MessageSend.SendMachineQuery(MachineData.MachineType.DianXinPu);
            MessageSend.SendMachineQuery(MachineData.MachineType.XiYuan);
            MessageSend.SendMachineQuery(MachineData.MachineType.ShiPinPu);
            MessageSend.SendMachineQuery(MachineData.MachineType.GuoYuan);
        }
    }


    /// <summary>
    /// Handles one query reply. For each category it first stores owned keys from the reply, then
    /// rebuilds that category's full list from defs, so MapToBookData sees the updated ownership;
    /// swapping the two steps would mark fresh items as not owned. Example: with five MenKe
    /// definitions and a reply holding two of them, tab A gets five entries, two of them owned. A
    /// reply key with no matching definition is stored but never listed.
    /// </summary>
    private void ProcessData(MachineQueryData[] data)
    {
        if (data != null)
        {
            if (defs != null)
            {
                foreach (var d in data.Select(DataMapping).Where(d => IsMenKe(d.type, d.landType)))
                {
                    realDataDicTabA[(d.type, d.landType)] = d; //填充已经有的数据(按type-id保存的)
                }

                dataWithPlaceHoldersTabA = defs.Values.Where(df => IsMenKe(df.type, df.landType))
                    .Select(MapToBookData)
                    .ToList();


                foreach (var d in data.Select(DataMapping).Where(d => IsShangPu(d.type, d.landType)))
                {
                    realDataDicTabB[(d.type, d.landType)] = d; //填充已经有的数据(按type-id保存的)
                }

                dataWithPlaceHoldersTabB = defs.Values.Where(df => IsShangPu(df.type, df.landType))
                    .Select(MapToBookData)
                    .ToList();


                foreach (var d in data.Select(DataMapping).Where(d => IsChanYe(d.type, d.landType)))
                {
                    realDataDicTabC[(d.type, d.landType)] = d; //填充已经有的数据(按type-id保存的)
                }

                dataWithPlaceHoldersTabC = defs.Values.Where(df => IsChanYe(df.type, df.landType))
                    .Select(MapToBookData)
                    .ToList();
            }
        }
    }

    /// <summary>
    /// Builds one entry from a definition: copies its key, picks the category by industry type and
    /// sets own from that category's dictionary. A definition in none of the three categories keeps
    /// the default bookType and own; ProcessData only passes definitions already filtered to one
    /// category.
    /// </summary>
    private BookData MapToBookData(MachineDef def)
    {
        BookData data = new BookData();
        data.type = def.type;
        data.landType = def.landType;

        if (IsMenKe(def.type, def.landType))
        {
            data.bookType = BookDataType.MenKe;
            data.own = realDataDicTabA.ContainsKey((def.type, def.landType));
        }
        else if (IsShangPu(def.type, def.landType))
        {
            data.bookType = BookDataType.ShangPu;
            data.own = realDataDicTabB.ContainsKey((def.type, def.landType));
        }
        else if (IsChanYe(def.type, def.landType))
        {
            data.bookType = BookDataType.ChanYe;
            data.own = realDataDicTabC.ContainsKey((def.type, def.landType));
        }

        return data;
    }

    /// <summary>
    /// The MenKe tab holds the ZuoFang industry type. The three predicates sort entries by
    /// MachineData.GetIndustryType.
    /// </summary>
    private bool IsMenKe(int type, int landType)
    {
        return MachineData.GetIndustryType(type, landType) == MachineData.IndustryType.ZuoFang;
    }

    private bool IsShangPu(int type, int landType)
    {
        return MachineData.GetIndustryType(type, landType) == MachineData.IndustryType.ShangPu;
    }

    private bool IsChanYe(int type, int landType)
    {
        return MachineData.GetIndustryType(type, landType) == MachineData.IndustryType.ChanYe;
    }


    /// <summary>
    /// Copies only the key from the reply; the dictionaries use it purely as an ownership marker.
    /// </summary>
    private BookData DataMapping(MachineQueryData data)
    {
        return new BookData
        {
            type = data.type,
            landType = data.landType
        };
    }

    public void CloseSelf()
    {
        // Fades out through OnCloseAE, then destroys the view.
        DortaVan.UIFrame.UIAssets.Hdm_BookView.Item1.CloseAE(() => DortaVan.UIFrame.UIAssets.Hdm_BookView.Item1.DestroyUI());
    }
}
