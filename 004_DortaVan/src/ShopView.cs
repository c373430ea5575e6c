/*
 * Runs the trading-market screen, which has a buy-order tab (curPage 0) and a sell-offer tab
 * (curPage 1), each listing either materials or industry holdings. OnDisplay wires the controls
 * and starts in material mode. RefSecondaryList fills the category picker from the server and then
 * triggers a listing load. The two ItemClassEvent overloads request a listing, store it in indData
 * or shopData and rebuild the scroll list; SetItem and SetItem1 fill its cells and hook them to
 * the sell or buy dialogs. The last query is kept in secondPage, secondType and secondLv so that
 * pull-to-refresh and OnUpdate can repeat it, and backpack messages update the currency labels.
 */
using System.Collections.Generic;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using GetBackPackData = MessageProtocol.Receive.GetBackPackData;
using UnityEngine;
using UnityEngine.UI;

public class ShopView : IUIDisplayLife
{

    /// <summary>
    /// 0 is the buy-order tab and 1 the sell-offer tab; the value is also sent as the type query
    /// parameter of every listing request.
    /// </summary>
    private int curPage = 1;

    /// <summary>
    /// Prefabs: classItem for picker buttons, shopCeil for material rows and indCeil for industry
    /// rows.
    /// </summary>
    public Button classItem;
    public GameObject shopCeil;
    public GameObject indCeil;

    private InfinityScrollList thingInf;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_ShopView.Item2;

        view.hdm_BackBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_ShopView.Item1.DestroyUI(); });
        view.hdm_OrderBtn_Button.onClick.AddListener(() => { UIAssets.Hdm_OrderView.Item1.ShowUI(); });

        view.hdm_BuyBtn_Toggle.onValueChanged.AddListener((bool bo) =>
        {
            // The guard checks curPage, not the toggle state: a change is ignored while this tab
            // is already current, so a reload happens only on an actual switch.
            if (curPage == 0)
            {
                return;
            }
            curPage = 0;
            view.hdm_IssueText_Text.text = "发布收购";
            // Material mode reloads every listing of the tab; industry mode reloads with level -1,
            // which drops the category filter.
            if (SecondaryTitle == -1 || SecondaryTitle == -2)
            {
                ItemClassEvent(-1);
            }
            else
            {
                ItemClassEvent(secondType, -1);
            }

        });

        view.hdm_SaleBtn_Toggle.onValueChanged.AddListener((bool bo) =>
        {
            if (curPage == 1)
            {
                return;
            }
            curPage = 1;
            view.hdm_IssueText_Text.text = "发布出售";
            if (SecondaryTitle == -1 || SecondaryTitle == -2)
            {
                ItemClassEvent(-1);
            }
            else
            {
                ItemClassEvent(secondType, -1);
            }
        });

        view.hdm_MateBtn_Toggle.onValueChanged.AddListener((bool bo) =>
        {
            if (!bo)
            {
                return;
            }
            // -1 selects materials and -3 industry, and the picker is rebuilt for that mode.
            SecondaryTitle = -1;
            RefSecondaryList();
        });
        view.hdm_IndBtn_Toggle.onValueChanged.AddListener((bool bo) =>
        {
            if (!bo)
            {
                return;
            }
            SecondaryTitle = -3;
            RefSecondaryList();
        });

        view.hdm_SelectBtn_Button.onClick.AddListener(() =>
        {
            // The picker panel opens and closes by tweening its Y scale between 0 and 1 over 0.3
            // s.
            view.hdm_SelectBg_Button.transform.DOScaleY(1, 0.3f);
        });
        view.hdm_SelectBg_Button.onClick.AddListener(() =>
        {
            view.hdm_SelectBg_Button.transform.DOScaleY(0, 0.3f);
        });


        thingInf = new InfinityScrollList(view.hdm_ShopScroll_MyScroll);
        view.hdm_ShopScroll_MyScroll.onEndDrag.AddListener(() =>
        {
            // When the content is released at y of -180 or lower, the last query for the current
            // mode is repeated as a refresh.
            if (view.hdm_ShopScroll_MyScroll.content.anchoredPosition.y <= -180)
            {
                if (SecondaryTitle == -3)
                {
                    ItemClassEvent(secondType, secondLv);
                }
                else
                {
                    ItemClassEvent(secondPage);
                }
            }
        });

        view.hdm_IssueBtn_Button.onClick.AddListener(() =>
        {
            // On the buy-order tab this opens the dialog for publishing a buy request; on the sell
            // tab it opens the one for publishing a sale.
            if (curPage == 0)
            {
                UIAssets.Hdm_WantBuyView.Item1.ShowUI();
            }
            else if (curPage == 1)
            {
                UIAssets.Hdm_WantSaleView.Item1.ShowUI();
            }
        });

        view.hdm_StoreBtn_Toggle.onValueChanged.AddListener((bool bo) =>
        {
            if (bo)
            {
                UIAssets.Hdm_StoreView.Item1.ShowUI();
                // The store replaces this screen instead of stacking over it.
                UIAssets.Hdm_ShopView.Item1.DestroyUI();
            }
        });

        // The first load uses SecondaryTitle -1 (materials), and the backpack reply fills the
        // currency labels through OnMessage.
        RefSecondaryList();
        MessageSend.SendBackPackData();
    }


    /// <summary>
    /// A negative value means no category filter in the material listing query.
    /// </summary>
    private int secondPage = -1;
    private int secondType, secondLv;
    /// <summary>
    /// -3 means industry mode; any other value is sent as parentId for the material picker and
    /// listings.
    /// </summary>
    private int SecondaryTitle = -1;
    /// <summary>
    /// 刷新二级选项列表
    /// </summary>
    private void RefSecondaryList()
    {
        // Both branches clear the picker grid, resize the panel to the item count, add one button
        // per item the client knows, and then load an unfiltered listing.
        if (SecondaryTitle == -3)
        {
            //拿建筑
            HttpInformationManager.OnGetRequest<AllCanSaleIndustry>($"/wantBuyOrSellForIndustry/tradeIndustry", (result) =>
            {
                AllCanSaleIndustry temp = (AllCanSaleIndustry)result;
                if (temp.code == 200)
                {
                    for (int i = view.hdm_SelectBg_Button.transform.GetChild(0).childCount - 1; i >= 0; i--)
                    {
                        UnityEngine.Object.Destroy(view.hdm_SelectBg_Button.transform.GetChild(0).GetChild(i).gameObject);
                    }
                    merData.Clear();
                    // One 175-unit row is added for each full five items after the first: 12 items
                    // give (12 − 1) / 5 = 2 and a height of 650, and integer division makes 0 or 1
                    // item give 300.
                    int ceilCount = (temp.data.Length - 1) / 5;
                    view.hdm_SelectBg_Button.GetComponent<RectTransform>().sizeDelta = new Vector2(840, 300 + ceilCount * 175);

                    for (int i = 0; i < temp.data.Length; i++)
                    {
                        int thingID = temp.data[i];
                        if (ItemData.IsIndustryHave(thingID, 0))
                        {
                            // This loop runs only for level 0, so each industry gets one button,
                            // and tempA carries that level into the click handler.
                            for (int a = 0; a < 1; a++)
                            {
                                int tempA = a;
                                merData.Add(new MerchantPropData() { id = thingID, type = tempA });
                                Button tempButton = UnityEngine.Object.Instantiate(classItem, view.hdm_SelectBg_Button.transform.GetChild(0));
                                tempButton.transform.Find("icon").GetComponent<Image>().sprite = ItemData.GetIndustryImage(thingID, a);
                                tempButton.transform.Find("name").GetComponent<Text>().text = ItemData.GetIndustryName(thingID, a);
                                tempButton.onClick.AddListener(() => { ItemClassEvent(thingID, tempA); });
                            }
                        }
                    }
                    // Level -1 makes ItemClassEvent drop the category, so the first load lists the
                    // tab's holdings across all categories.
                    ItemClassEvent(merData[0].id, -1);
                }
                else
                {
                    ToolFunc.ShowSmartTip(temp.msg);
                }
            });
        }
        else
        {
            // All material categories are requested on a single page of up to 999.
            SendProductList sendProductList = new SendProductList() { pageSize = 999, pageNum = 1, parentId = SecondaryTitle };
            HttpInformationManager.OnPostRequest<GetMerchantPropData>(MsgEnum.FarmItemList, sendProductList, (result) =>
            {
                GetMerchantPropData temp = (GetMerchantPropData)result;
                if (temp.code == 200)
                {
                    for (int i = view.hdm_SelectBg_Button.transform.GetChild(0).childCount - 1; i >= 0; i--)
                    {
                        UnityEngine.Object.Destroy(view.hdm_SelectBg_Button.transform.GetChild(0).GetChild(i).gameObject);
                    }
                    merData.Clear();
                    int ceilCount = (temp.data.list.Length - 1) / 5;
                    view.hdm_SelectBg_Button.GetComponent<RectTransform>().sizeDelta = new Vector2(840, 300 + ceilCount * 175);

                    for (int i = 0; i < temp.data.list.Length; i++)
                    {
                        // thingID is declared inside the loop, so each click handler keeps its own
                        // item id.
                        int thingID = temp.data.list[i].type;
                        if (ItemData.IsHave(thingID))
                        {
                            merData.Add(temp.data.list[i]);
                            Button tempButton = UnityEngine.Object.Instantiate(classItem, view.hdm_SelectBg_Button.transform.GetChild(0));
                            tempButton.transform.Find("icon").GetComponent<Image>().sprite = ItemData.GetImage(thingID);
                            tempButton.transform.Find("name").GetComponent<Text>().text = ItemData.GetName(thingID);
                            tempButton.onClick.AddListener(() => { ItemClassEvent(thingID); });
                        }
                    }
                    // With SecondaryTitle -1 the id is negative, so the list loads without a
                    // category filter.
                    ItemClassEvent(SecondaryTitle);
                }
                else
                {
                    ToolFunc.ShowSmartTip(temp.msg);
                }
            });
        }
    }

    /// <summary>
    /// 工厂建筑点击
    /// </summary>
    private void ItemClassEvent(int type, int lv)
    {
        string req = $"/wantBuyOrSellForIndustry/purchaseConsignmentList?parentId={SecondaryTitle}&categoryId={type}&landLevel={lv}&pageNum=1&pageSize=9999&type={curPage}";
        // A level of 0 or below drops categoryId and asks for landLevel 0; lv -1, for example,
        // lists the tab's holdings across categories.
        if (lv <= 0)
        {
            req = $"/wantBuyOrSellForIndustry/purchaseConsignmentList?parentId={SecondaryTitle}&landLevel={0}&pageNum=1&pageSize=9999&type={curPage}";
        }
        // Remembered so that pull-to-refresh can repeat this query.
        secondType = type;
        secondLv = lv;
        if (thingInf != null)
        {
            // Clearing before the request empties the list at once; Init rebuilds it only after a
            // 200 reply.
            thingInf.ForceClearAll();
        }
        HttpInformationManager.OnGetRequest<IndustryShopListMsg>(req, (result) =>
        {
            IndustryShopListMsg temp = (IndustryShopListMsg)result;
            if (temp.code == 200)
            {
                indData = temp.data.list;
                // Binds indData.Length rows built from indCeil, each filled by SetItem.
                thingInf.Init(indCeil, 12, indData.Length, 10, SetItem);
            }
            else
            {
                ToolFunc.ShowSmartTip(temp.msg);
            }
        });
    }

    /// <summary>
    /// 具体二级选项点击
    /// </summary>
    private void ItemClassEvent(int id)
    {

        string req = $"/wantBuyOrSellForMaterials/purchaseConsignmentList?parentId={SecondaryTitle}&type={curPage}&categoryId={id}&pageNum=1&pageSize=9999999";
        // Any negative id drops categoryId, listing all materials of the tab under parentId.
        if (id < 0)
        {
            req = $"/wantBuyOrSellForMaterials/purchaseConsignmentList?type={curPage}&parentId={SecondaryTitle}&pageNum=1&pageSize=9999999";
        }
        // Kept for pull-to-refresh and OnUpdate.
        secondPage = id;
        if (thingInf != null)
        {
            thingInf.ForceClearAll();
        }
        HttpInformationManager.OnGetRequest<FarmShoppingMallList>(req, (result) =>
        {
            FarmShoppingMallList temp = (FarmShoppingMallList)result;
            if (temp.code == 200)
            {
                shopData = temp.data.list;
                thingInf.Init(shopCeil, 12, shopData.Length, 10, SetItem1);
            }
            else
            {
                ToolFunc.ShowSmartTip(temp.msg);
            }
        });
    }

    private void SetItem(Transform child, int index)
    {
        child.Find("name").GetComponent<Text>().text = ItemData.GetIndustryName(indData[index].categoryId, indData[index].landLevel);
        child.Find("icon").GetComponent<Image>().sprite = ItemData.GetIndustryImage(indData[index].categoryId, indData[index].landLevel);
        child.Find("time").GetComponent<Text>().text = indData[index].activationTime;
        child.Find("price").GetComponent<Text>().text = indData[index].price.ToString();
        Transform btn = child.Find("useBtn");
        // Listeners are removed first, so a cell that is bound again keeps only the handler for
        // its current row.
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        child.Find("num").GetComponent<Text>().text = "速率:" + indData[index].rate;
        if (curPage == 0)
        {
            btn.Find("Text").GetComponent<Text>().text = "出售";
        }
        else
        {
            btn.Find("Text").GetComponent<Text>().text = "购买";
        }
        // Copied to a local so the click handler keeps this row even after indData is replaced.
        IndustryShopListData curData = indData[index];
        // On the buy-order tab the player fills the order, so the sell dialog opens in mode 2 with
        // this holding; on the sell tab the buy dialog opens instead.
        if (curPage == 0)
        {
            btn.GetComponent<Button>().onClick.AddListener(() =>
            {
                UIAssets.Hdm_ShopSaleView.Item1.ShowUI(2, curData);
            });
        }
        else if (curPage == 1)
        {
            btn.GetComponent<Button>().onClick.AddListener(() =>
            {
                UIAssets.Hdm_ShopBuyView.Item1.ShowUI(2, curData);
            });
        }
    }

    private void SetItem1(Transform child, int index)
    {
        child.Find("name").GetComponent<Text>().text = ItemData.GetName(shopData[index].categoryId);
        child.Find("icon").GetComponent<Image>().sprite = ItemData.GetImage(shopData[index].categoryId);
        child.Find("price").GetComponent<Text>().text = shopData[index].price.ToString() + "/份";
        // Matches ShopSaleView: item 0 is priced in item 1 and every other item in item 0.
        child.Find("priceIcon").GetComponent<Image>().sprite = shopData[index].categoryId == 0 ? ItemData.GetImage(1) : ItemData.GetImage(0);

        Transform btn = child.Find("useBtn");
        btn.GetComponent<Button>().onClick.RemoveAllListeners();
        // The remaining quantity is total minus purchased, so 10 − 3 shows 7.
        child.Find("num").GetComponent<Text>().text = (curPage == 0 ? "收购:" : "出售:") + (shopData[index].totalCount - shopData[index].purchasedCount) + "份";
        if (curPage == 0)
        {
            btn.Find("Text").GetComponent<Text>().text = "出售";
        }
        else
        {
            btn.Find("Text").GetComponent<Text>().text = "购买";
        }
        FarmShoppingMallPropData curData = shopData[index];
        if (curPage == 0)
        {
            btn.GetComponent<Button>().onClick.AddListener(() =>
            {
                // Arguments follow ShopSaleView mode 1: order id, item id, remaining count, price.
                UIAssets.Hdm_ShopSaleView.Item1.ShowUI(1, curData.id, curData.categoryId, curData.totalCount - curData.purchasedCount, curData.price);
            });
        }
        else if (curPage == 1)
        {
            btn.GetComponent<Button>().onClick.AddListener(() =>
            {
                UIAssets.Hdm_ShopBuyView.Item1.ShowUI(1, curData.id, curData.categoryId, curData.totalCount - curData.purchasedCount, curData.price);
            });
        }
    }

    /// <summary>
    /// Latest listing rows; SetItem and SetItem1 index into them by row.
    /// </summary>
    private IndustryShopListData[] indData;
    private FarmShoppingMallPropData[] shopData;

    /// <summary>
    /// The picker's items, cleared and refilled on each rebuild; the industry branch reads its
    /// first entry to start the load.
    /// </summary>
    List<MerchantPropData> merData = new List<MerchantPropData>();

    private AutoShopView view { get; set; }

    public override void OnUpdate(params object[] updateData)
    {
        // ShopSaleView passes 0 after a sale; both values reload the material listing with
        // secondPage.
        int type = (int)updateData[0];
        if (type == 0)
        {
            ItemClassEvent(secondPage);
        }
        else if (type == 1)
        {
            ItemClassEvent(secondPage);
        }
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData temp = message.ReadToJson<GetBackPackData>();
            if (temp.code == 200)
            {
                // Item type 0 feeds the silver label and type 1 the gold label; other types are
                // skipped.
                for (int i = 0; i < temp.data.Length; i++)
                {
                    if (temp.data[i].type == 0)
                    {
                        view.hdm_SilverNum_Text.text = ToolFunc.NumberFormatter(temp.data[i].popularity);
                    }
                    else if (temp.data[i].type == 1)
                    {
                        view.hdm_GoldNum_Text.text = ToolFunc.NumberFormatter(temp.data[i].popularity);
                    }
                }
            }
            else
            {
                ToolFunc.ShowSmartTip(temp.msg);
            }
        }
    }
}
