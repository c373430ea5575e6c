/*
 * Shows the player's own orders in a paged scroll list and lets them cancel open ones. Two order
 * modes load from the order endpoint, and a third "normal" mode loads trade records from the
 * buyOrSell endpoint. Each toggle resets that mode's rows and flags, builds a new
 * InfinityScrollList, binds the matching scroll handler and requests page 1. Each response appends
 * rows, advances StartIndex and re-inits the list over all rows loaded so far. Scrolling near the
 * bottom asks for the next page, and IsSend and IsDataNull stop duplicate and past-the-end
 * requests. curPage is both the request type and an input to the state label.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using Newtonsoft.Json;

public class OrderView : IUIDisplayLife
{
    /// <summary>
    /// Row template handed to every list.Init call. Its children "time", "state" and "down/..." are
    /// looked up by path when a row is filled.
    /// </summary>
    public GameObject ItemObject;
    private InfinityScrollList list;
    private AutoOrderView view;
    /// <summary>
    /// Sent as the type query parameter and read by StateName. The toggles set it to 0 or 1, and
    /// normal mode sets it to -1. It starts at 1, so the first load uses type 1, and picking that
    /// toggle again changes nothing.
    /// </summary>
    private int curPage = 1;
    /// <summary>
    /// Extra filter: when it is not -1, order requests add a status parameter and record requests
    /// add a type parameter.
    /// </summary>
    private int secondPage = -1;

    /// <summary>
    /// Trade records for normal mode, kept across pages so each list.Init covers every row loaded
    /// so far.
    /// </summary>
    private List<NormalOrderFormInfo> normalOrder=new List<NormalOrderFormInfo>();


    /// <summary>
    /// Orders for the two order modes, kept across pages in the same way and cleared only on a mode
    /// change or after a cancel.
    /// </summary>
    private List<orderFormInfo> orderFormInfos = new List<orderFormInfo>(); 
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_OrderView.Item2;
        // The close button plays the close animation first and destroys the UI in its callback.
        view.valvivo_CancelButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_OrderView.Item1.CloseAE(() => UIAssets.Hdm_OrderView.Item1.DestroyUI()); });
        view.valvivo_WantBuy_Toggle.onValueChanged.AddListener(delegate(bool bo)
        {
            // Toggles in a group fire for the one switched off as well. Ignoring false means only
            // the newly selected toggle starts a load.
            if (!bo) return;

         
                OneToggleEvent(0);
             
        });
        view.valvivo_WantSale_Toggle.onValueChanged.AddListener(delegate(bool bo)
        {
            if (!bo) return;
            
            OneToggleEvent(1);
            
        });
        view.valvivo_Normal_Toggle.onValueChanged.AddListener(delegate(bool bo)
        {
            if (!bo) return;

            UpdateScroll1();
        });




        // Initial list and scroll binding for order mode. UpdateScroll and UpdateScroll1 replace
        // both when the mode changes.
        list = new InfinityScrollList(view.valvivo_ScrollView_ScrollRect);
        view.valvivo_ScrollView_ScrollRect.onValueChanged.AddListener(ScorllValueChangedEvent);
        curPage = 1;
        StartIndex = 1;//订单列表从下标1开始
        // First load: type 1, page 1, 30 rows.
        ForceUpdateView(curPage, StartIndex, TotalCount);
    }
    /// <summary>
    /// Next page number to request. It starts at 1 and is advanced only after a response that
    /// carries a list.
    /// </summary>
    int StartIndex = 1;
    /// <summary>
    /// Page size, and also the end-of-data threshold: a page shorter than this marks the data as
    /// finished.
    /// </summary>
    int TotalCount = 30;

    /// <summary>
    /// 滑动条滚动更新
    /// </summary>
    /// <param name="v2"></param>
    private void ScorllValueChangedEvent(Vector2 v2)
    {
        // ScrollRect's normalized y is 0 at the bottom, so this fires within the last tenth of the
        // scroll. A page is not requested while one is pending or after the last page has arrived.
        if (!IsDataNull && !IsSend && v2.y <= 0.1f)
        {
            ForceUpdateView(curPage, StartIndex, TotalCount);
        }
    }


    /// <summary>
    /// Normal-mode version of the bottom check. UpdateScroll1 binds it in place of the order-mode
    /// handler.
    /// </summary>
    private void ScorllValueChangedEvent1(Vector2 v2)
    {
        if (!IsDataNull && !IsSend && v2.y <= 0.1f)
        {
            ForceUpdateView1(curPage, StartIndex, TotalCount);
        }
    }

    /// <summary>
    /// 刷新界面
    /// </summary>
    /// <param name="page"></param>
    /// <param name="pageNum"></param>
    /// <param name="pageSize"></param>
    private void ForceUpdateView(int page, int pageNum, int pageSize)
    {
        IsSend = true;
        // Only the shown rows are cleared. The accumulated data stays, so the Init in the callback
        // redraws earlier pages together with the new one.
        if (list != null) list.ForceClearAll(); //先清除旧数据
        string url = $"/wantBuyOrSellForMaterials/order?pageNum={pageNum}&pageSize={pageSize}&type={page}&parentId={-1}";
        // Without a secondPage filter the URL keeps the form built above. With a filter, a status
        // parameter is appended.
        if (secondPage == -1)
        {
             url = $"/wantBuyOrSellForMaterials/order?pageNum={pageNum}&pageSize={pageSize}&type={page}&parentId={-1}";
        }
        else
        {
         
                url = $"/wantBuyOrSellForMaterials/order?pageNum={pageNum}&pageSize={pageSize}&type={page}&parentId={-1}&status={secondPage}";
            
        }
        
            HttpInformationManager.OnGetRequest<orderFormDetails>(url,
                result =>
                {
                    // Cleared on every reply, including error codes, so a failed page can be
                    // requested again by scrolling.
                    IsSend = false;
                    var re = (orderFormDetails) result;

                    if (re.code != 200)
                    {
                        ToolFunc.ShowSmartTip(re.msg);
                        return;
                    }

                    // Example: 30 rows requested and 12 returned sets the flag, and scrolling
                    // stops loading. Exactly 30 leaves it clear, so the next scroll requests the
                    // following page, which may come back empty.
                    if (re.data.list == null || re.data.list.Length < TotalCount) //等于空或者少于返回值
                    {
                        IsDataNull = true;

                    }

                    if (re.data.list != null)
                    {
                        for (int i = 0; i < re.data.list.Length; i++)
                        {

                            orderFormInfos.Add(re.data.list[i]);

                        }


                        // Advanced only when a list came back, so a reply with no list leaves the
                        // same page number for the next try.
                        StartIndex = pageNum + 1;
                        // Re-initialises over the full accumulated count, so row indexes match
                        // orderFormInfos positions.
                        list.Init(ItemObject, 15, orderFormInfos.Count, 15, SetItemCallback);
                    }

                }
            );
        
        
        
      
    }


    private void ForceUpdateView1(int page, int pageNum, int pageSize)
    {
       
        IsSend = true;
        if (list != null) list.ForceClearAll(); //先清除旧数据
        // The page argument is not used in this URL. The type parameter is added only when
        // secondPage is 0 or above.
        string url = $"/wantBuyOrSellForMaterials/buyOrSell?pageNum={pageNum}&pageSize={pageSize}&parentId={-1}";
        if (secondPage > -1)
        {
             url = $"/wantBuyOrSellForMaterials/buyOrSell?pageNum={pageNum}&pageSize={pageSize}&type={secondPage}&parentId={-1}";
        }

        HttpInformationManager.OnGetRequest<NormalOrderFormDetails>(url,
            result =>
            {
                IsSend = false;
                var re = (NormalOrderFormDetails) result;

                if (re.code != 200)
                {
                    ToolFunc.ShowSmartTip(re.msg);
                    return;
                }

                if (re.data.list == null || re.data.list.Length < TotalCount) //等于空或者少于返回值
                {
                    IsDataNull = true;

                }

                if (re.data.list != null)
                {
                    orderFormInfos.Clear();
                    for (int i = 0; i < re.data.list.Length; i++)
                    {

                        normalOrder.Add(re.data.list[i]);

                    }


                    StartIndex = pageNum + 1;
                    // Binds rows to SetItem1, which reads normalOrder, using the same
                    // index-to-position scheme as order mode.
                    list.Init(ItemObject, 15, normalOrder.Count, 15, SetItem1);
                }

            }
        );

        
       
    }


    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="child"></param>
    /// <param name="index"></param>
    private void SetItemCallback(Transform child, int index)
    {
        // Guards against a bind after the data was cleared, when any index would be out of range.
        if (orderFormInfos.Count <= 0) return;
        child.Find("time").GetComponent<Text>().text = orderFormInfos[index].createTime;

        StateName(orderFormInfos[index].status, child.Find("state").GetComponent<Text>());
        // Status 0 or 2 shows purchased/total, status 1 shows only the total, and any other status
        // leaves the text as it was.
        if (orderFormInfos[index].status == 0 || orderFormInfos[index].status == 2)
        {
            child.Find("down/num").GetComponent<Text>().text =
                $"数量:{orderFormInfos[index].purchasedCount}/{orderFormInfos[index].totalCount}";
        }else if (orderFormInfos[index].status == 1)
        {
            child.Find("down/num").GetComponent<Text>().text =
                $"{orderFormInfos[index].totalCount}";
        }

        child.Find("down/price").GetComponent<Text>().text = orderFormInfos[index].price + "/份";
        // The price icon is chosen from categoryId: category 0 gets image 1, and every other
        // category gets image 0.
        child.Find("down/priceIcon").GetComponent<Image>().sprite = orderFormInfos[index].categoryId == 0
            ? ItemData.GetImage(1)
            : ItemData.GetImage(0);
        // ItemTable is indexed by categoryId, and the icon sprite is loaded from that entry's
        // imageUrl.
        child.Find("down/icon").GetComponent<Image>().sprite =
            HDMAssetsLoad.LoadAssets<Sprite>(ItemData.ItemTable[orderFormInfos[index].categoryId].imageUrl);
        child.Find("down/name").GetComponent<Text>().text = ItemData.ItemTable[orderFormInfos[index].categoryId].name;
        Button btn = child.Find("down/cancelBtn").GetComponent<Button>();
        // Only status-0 orders show the cancel button.
        if (orderFormInfos[index].status != 0)
        {
            btn.gameObject.SetActive(false);
        }
        else
        {
            btn.gameObject.SetActive(true);
        }

        // The same row object can be bound again on later Inits. Removing the old listeners first
        // keeps clicks from sending one cancel request per earlier bind.
        btn.onClick.RemoveAllListeners();
        btn.onClick.AddListener(() =>
        {
            // Checked again at click time through the captured index, against whatever order sits
            // at that position now.
            if (orderFormInfos[index].status != 0)
            {
                return;
            }

            HttpInformationManager.OnGetRequest<orderFormDetails>(
                "/wantBuyOrSellForMaterials/cancelOrder?id=" + orderFormInfos[index].id,
                result =>
                {
                    var re = (orderFormDetails) result;
                    if (re.code != 200)
                    {
                        ToolFunc.PopUpTip(re.msg);
                        return;
                    }
                    else
                    {
                       


                        // After a successful cancel in mode 0 or 1, data and flags are reset and
                        // the list reloads from page 1. Any other curPage skips the reload.
                        if (curPage==0)
                        {
                            StartIndex = 1;
                            orderFormInfos.Clear();
                            IsDataNull = false;
                            ForceUpdateView(0, StartIndex, TotalCount);

                        }else if (curPage==1)
                        {
                            StartIndex = 1;
                            orderFormInfos.Clear();
                            IsDataNull = false;
                            ForceUpdateView(1, StartIndex, TotalCount);
                        }
                        
                        
                        
                        // The shop view is refreshed with the current mode, and backpack data is
                        // requested again.
                        UIAssets.Hdm_ShopView.Item1.UpdateUI(curPage);
                        MessageSend.SendBackPackData();
                    }
                });
        });
    }

    private void SetItem1(Transform child, int index)
    {
        if (normalOrder.Count <= 0) return;
        
        child.transform.Find("time").GetComponent<Text>().text = normalOrder[index].createTime;

        // Type 0 gets one fixed label, and every other type gets the other.
        child.transform.Find("state").GetComponent<Text>().text = normalOrder[index].type == 0 ? "已售出" : "已购买";

        child.transform.Find("down/num").GetComponent<Text>().text =
            $"数量:{normalOrder[index].count}";

        child.transform.Find("down/price").GetComponent<Text>().text = normalOrder[index].price + "/份";
        child.Find("down/priceIcon").GetComponent<Image>().sprite = normalOrder[index].categoryId == 0
            ? ItemData.GetImage(1)
            : ItemData.GetImage(0);
        child.transform.Find("down/icon").GetComponent<Image>().sprite =
            ItemData.GetImage(normalOrder[index].categoryId);
        child.transform.Find("down/name").GetComponent<Text>().text =
            ItemData.ItemTable[normalOrder[index].categoryId].name;

        // Trade records cannot be cancelled, so the button is always hidden.
        child.transform.Find("down/cancelBtn").gameObject.SetActive(false);
    }




    private void OneToggleEvent(int page)
    {
        // Re-selecting the mode already shown does nothing, so the list is not reloaded.
        if (curPage == page) return;
        curPage = page;
        UpdateScroll();
    }


    /// <summary>
    /// 上下刷新
    /// </summary>
    private void UpdateScroll()
    {
        StartIndex = 1;//订单列表从下标1开始
        orderFormInfos.Clear();
        IsDataNull = false;
        // The old rows are cleared before the list object is replaced.
        if (list != null) list.ForceClearAll(); //先清除旧数据
        // Drops the handlers of the earlier mode, so a scroll pages only this one.
        view.valvivo_ScrollView_ScrollRect.onValueChanged.RemoveAllListeners();
        list = new InfinityScrollList(view.valvivo_ScrollView_ScrollRect);
        view.valvivo_ScrollView_ScrollRect.onValueChanged.AddListener(ScorllValueChangedEvent);
        ForceUpdateView(curPage, StartIndex, TotalCount);
    }



    private void UpdateScroll1()
    {
        // -1 is sent as the type, and it lets OneToggleEvent see a change when either order toggle
        // is picked next.
        curPage = -1;
        StartIndex = 1;//订单列表从下标1开始
        normalOrder.Clear();
        IsDataNull = false;
        if (list != null) list.ForceClearAll(); //先清除旧数据
        view.valvivo_ScrollView_ScrollRect.onValueChanged.RemoveAllListeners();
        list = new InfinityScrollList(view.valvivo_ScrollView_ScrollRect);
        view.valvivo_ScrollView_ScrollRect.onValueChanged.AddListener(ScorllValueChangedEvent1);
        ForceUpdateView1(curPage, StartIndex, TotalCount);
    }
    
    
 
    
    
    
    /// <summary>
    /// 显示订单状态
    /// </summary>
    /// <param name="state"></param>
    /// <param name="text"></param>
    private void StateName(int state, Text text)
    {
        // Status 0 gets a mode-specific label for curPage 0, 1 or 2, and keeps its old text under
        // any other mode. Statuses 1 and 2 get fixed labels, and any other status leaves the text
        // unchanged.
        switch (state)
        {
            case 0:
                if (curPage==0)
                {
                    text.text = "收购中";
                    text.color = new Color(28 / 255f, 161 / 255f, 102 / 255f);
                }else if (curPage==1)
                {
                    text.text = "寄售中";
                    text.color = new Color(28 / 255f, 161 / 255f, 102 / 255f);
                }else if (curPage==2)
                {
                    text.text = "委托中";
                    text.color = new Color(28 / 255f, 161 / 255f, 102 / 255f);
                }
            

                break;
            case 1:
                text.text = "已完成";
                text.color = new Color(144 / 255f, 106 / 255f, 63 / 255f);
                break;
            case 2:
                text.text = "已取消";
                text.color = new Color(144 / 255f, 106 / 255f, 63 / 255f);
                break;
        }
    }

    public override void OnCloseAE(System.Action action = null)
    {
        // Plays the Animator state, then runs the callback 0.25 s later, so destruction waits for
        // the animation.
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action?.Invoke(), 0);
    }

    /// <summary>
    /// Set once a short or empty page arrives, and cleared by mode changes and cancel reloads.
    /// </summary>
    private bool IsDataNull;
    /// <summary>
    /// True from sending a page request until its reply arrives.
    /// </summary>
    private bool IsSend;
}
