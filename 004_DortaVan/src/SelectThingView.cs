/*
 * A picker popup that chooses what to put into a buy or sell form. initData[0] sets the mode: mode
 * 1 routes the choice to the sale view and shows the industry tab, mode 2 routes it to the buy
 * view. The material and fragment tabs post a product-list request, store the reply and then
 * request backpack data. OnMessage, on the backpack reply, copies owned counts into the stored
 * list and builds the buttons. The industry tab fetches the player's industries and builds its
 * buttons directly. Clicking any button sends the choice to the target view and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan;
using DortaVan.UIFrame;
using MessageProtocol.Receive;

public class SelectThingView : IUIDisplayLife
{
    /// <summary>
    /// Cloned once per listed entry. The clone needs "icon", "name" and "num" children.
    /// </summary>
    public Button btnItem;
    /// <summary>
    /// Mode from initData: 1 sends picks to the sale view, and 2 sends them to the buy view.
    /// </summary>
    private int type;
    /// <summary>
    /// Latest product-list reply. OnMessage reads and updates it, so it must be set before a
    /// backpack message arrives.
    /// </summary>
    private GetMerchantPropData PropData;
    /// <summary>
    /// The player's industries from the last industry-tab reply, read by index in click handlers.
    /// </summary>
    private CanSaleIndustryListData[] indData;
    private AutoSelectThingView view;

    public override void OnInitData(params object[] initData)
    {
        // Without init data no listener is bound and nothing loads.
        if (initData != null && initData.Length > 0)
        {
            type = (int) initData[0];
            view = UIAssets.Hdm_SelectThingView.Item2;
            view.hdm_Ind_Toggle.gameObject.SetActive(type == 1);
            view.hdm_CancelButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_SelectThingView.Item1.CloseAE(() => UIAssets.Hdm_SelectThingView.Item1.DestroyUI()); });

            view.hdm_Mate_Toggle.onValueChanged.AddListener(delegate(bool bo)
            {
                if (bo)
                {
                    SetScroll(-1);
                }
            });
            view.hdm_Chip_Toggle.onValueChanged.AddListener(delegate(bool bo)
            {
                if (bo)
                {
                    SetScroll(-2);
                }
            });

            view.hdm_Ind_Toggle.onValueChanged.AddListener(delegate(bool bo)
            {
                if (bo)
                {
                    SetScroll(-3);
                }
            });
            // Opens on the material tab.
            SetScroll(-1);
        }
    }

    public override void OnDisplay()
    {
    }

    /// <summary>
    /// 根据类型-1材料-2碎片显示
    /// </summary>
    /// <param name="type"></param>
    private void SetScroll(int type)
    {
        // Inside this method, type is the tab code parameter, not the mode field. The industry
        // click handler reads this.type to get the mode.
        if (type == -1 || type == -2)
        {
            // One request with pageSize 999 loads the whole tab, and parentId carries the tab
            // code.
            MessageProtocol.Send.SendProductList message = new MessageProtocol.Send.SendProductList()
            {
                pageSize = 999,
                pageNum = 1,
                parentId = type
            };
            HttpInformationManager.OnPostRequest<GetMerchantPropData>(MsgEnum.FarmItemList, message, delegate (object result)
            {
                GetMerchantPropData r = result as GetMerchantPropData;
                if (r.code == 200)
                {
                    // Old buttons are destroyed from the last child back to the first, before the
                    // new list is shown.
                    for (int i = view.hdm_ScrollView_ScrollRect.content.transform.childCount - 1; i >= 0; i--)
                    {
                        Object.Destroy(view.hdm_ScrollView_ScrollRect.content.transform.GetChild(i).gameObject);
                    }

                    PropData = r;
                    // No buttons are built here: they appear in OnMessage once the backpack reply
                    // can supply owned counts.
                    MessageSend.SendBackPackData();
                

                }
                else
                {
                    ToolFunc.ShowSmartTip(r.msg);
                }
               


            });
        }
        else if (type == -3 )
        {
            var url = "/wantBuyOrSellForIndustry/myIndustry";
           
            
                
            
            HttpInformationManager.OnGetRequest<CanSaleIndustryListMsg>(url,
                result =>
                {
                    var re=(CanSaleIndustryListMsg) result;
                    if (re.code==200)
                    {
                        for (int i = view.hdm_ScrollView_ScrollRect.content.transform.childCount - 1; i >= 0; i--)
                        {
                            Object.Destroy(view.hdm_ScrollView_ScrollRect.content.transform.GetChild(i).gameObject);
                        }
                        indData = re.data;
                        for (int i = 0; i < indData.Length; i++)
                        {

                            // Only industries that ItemData knows for this type and landLevel get
                            // a button.
                            if (ItemData.IsIndustryHave(indData[i].type, indData[i].landLevel))
                            {
                               // C# shares the for-loop variable across iterations. This
                               // per-iteration copy makes each click read its own entry.
                               int  cur = i;
                                Button item = Instantiate(btnItem, view.hdm_ScrollView_ScrollRect.content.transform);
                                item.transform.Find("icon").GetComponent<Image>().sprite =
                                    ItemData.GetIndustryImage(indData[i].type, indData[i].landLevel);
                                item.transform.Find("name").GetComponent<Text>().text =
                                    ItemData.GetIndustryName(indData[i].type, indData[i].landLevel);
                                // Industries show no count.
                                item.transform.Find("num").GetComponent<Text>().text = "";

                                item.onClick.AddListener(() =>
                                {
                                    if (this.type==2){
                                        UIAssets.Hdm_WantBuyView.Item1.UpdateUI(2, indData[cur]);
                                    }else if (this.type==1){
                                        UIAssets.Hdm_WantSaleView.Item1.UpdateUI(2, indData[cur]);
                                    }

                                    UIAssets.Hdm_SelectThingView.Item1.CloseAE(() => UIAssets.Hdm_SelectThingView.Item1.DestroyUI());
                                });

                            }

                        }
                    }
                    else
                    {
                        ToolFunc.ShowSmartTip(re.msg);
                    }
                });
            
            
            
            
            
        }
        
    }

  
    /// <summary>
    /// 回调拥有
    /// </summary>
    /// <param name="message"></param>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        // Only backpack replies are handled, and any other message is ignored.
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var re = message.ReadToJson<GetBackPackData>();

            if (re.code == 200)
            {
                // Each backpack entry overwrites num on every listed product of the same type.
                // Products missing from the backpack keep the num the server sent.
                for (int i = 0; i < re.data.Length; i++)
                {
                    for (int j = 0; j < PropData.data.list.Length; j++)
                    {
                        if (re.data[i].type == PropData.data.list[j].type)
                        {
                            PropData.data.list[j].num = re.data[i].popularity;
                        }
                    }
                }

                // Only types that ItemData knows get a button, and each button captures its own
                // index as the industry buttons do.
                for (int j = 0; j < PropData.data.list.Length; j++)
                {
                    if (ItemData.IsHave(PropData.data.list[j].type))
                    {
                        int cur = j;
                        Button item = Instantiate(btnItem, view.hdm_ScrollView_ScrollRect.content.transform);
                        item.transform.Find("icon").GetComponent<Image>().sprite =
                            ItemData.GetImage(PropData.data.list[j].type);
                        item.transform.Find("name").GetComponent<Text>().text =
                            ItemData.GetName(PropData.data.list[j].type);
                        item.transform.Find("num").GetComponent<Text>().text =
                            ((int) PropData.data.list[j].num).ToString();

                        item.onClick.AddListener(() =>
                        {
                            if (type == 1)
                            {
                                // Sends code 1, the item type, the owned count and the item's
                                // lower and upper limits.
                                UIAssets.Hdm_WantSaleView.Item1.UpdateUI(1,PropData.data.list[cur].type,PropData.data.list[cur].num,PropData.data.list[cur].lowerLimit, PropData.data.list[cur].upperLimit);
                            }else if (type==2)
                            {
                                UIAssets.Hdm_WantBuyView.Item1.UpdateUI(1,PropData.data.list[cur].type,PropData.data.list[cur].num,PropData.data.list[cur].lowerLimit, PropData.data.list[cur].upperLimit);
                            }

                            UIAssets.Hdm_SelectThingView.Item1.CloseAE(() => UIAssets.Hdm_SelectThingView.Item1.DestroyUI());
                        });
                    }
                }
            }
        }
    }

    public override void OnCloseAE(System.Action action = null)
    {
        // Plays the close animation and calls back after 0.25 s so the destroy follows it.
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action?.Invoke(), 0);
    }
}
