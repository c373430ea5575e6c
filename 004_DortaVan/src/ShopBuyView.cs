/*
 * A purchase popup for an existing order. initData[0] = 2 opens an industry listing with quantity
 * fixed at 1. initData[0] = 1 opens a material order with id, item, maximum and unit price passed
 * in. The buyNum setter clamps the quantity and refreshes the input and cost text. Confirming
 * sends a purchase request and disables the button, and Update re-enables it after 3 seconds. A
 * backpack request sent on open comes back through OnMessage, which fills in the held currency
 * and, in material mode, the held count of the item.
 */
using System;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;
using DortaVan;
using DortaVan.UIFrame;

public class ShopBuyView : IUIDisplayLife
{
    private int _buyNum;

    /// <summary>
    /// Clamps to 0..maxNum and writes the result back to the input, which can raise onValueChanged
    /// again with the clamped text. Example: maxNum 10, price 2.5, input 12 gives 10 and a cost of
    /// 25.
    /// </summary>
    private int buyNum
    {
        get { return _buyNum; }
        set
        {
            if (value < 0) value = 0;
            if (value > maxNum) value = maxNum;
            view.hdm_NumInput_InputField.text = value.ToString();
            // curHave comes from the latest backpack reply and is 0 until one arrives.
            view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{value * price}个";
            _buyNum = value;
        }
    }

    private double curHave;
    private int maxNum;
    private double price;
    private string orderID;
    private int thingID;
    /// <summary>
    /// Item id of the currency that is paid: 0 for industries. For materials it is 1 when thingID
    /// is 0, and 0 otherwise.
    /// </summary>
    private int priceID;
    private int type;

    private IndustryShopListData data;
    private AutoShopBuyView view;
    void Update()
    {
        // Counts time since confirm and re-enables the button once more than 3 seconds have
        // passed, whether or not the reply has arrived.
        if (IsClick)
        {
            tempTime += Time.deltaTime;
            if (tempTime > 3)
            {
                tempTime = 0;
                view.hdm_SureBtn_Button.enabled = true;
                IsClick = false;
            }
        }
    }

    public override void OnInitData(params object[] initData)
    {
        if (initData != null && initData.Length > 0)
        {
            type = (int) initData[0];
            view = UIAssets.Hdm_ShopBuyView.Item2;
            if (type == 2)
            {
                data = (IndustryShopListData) initData[1];
                orderID = data.id;
                price = data.price;
                // maxNum must be set before buyNum, or the setter would clamp the 1 down to 0.
                maxNum = 1;
                buyNum = 1;
                priceID = 0;
                // The setter wrote this text before priceID was set, so it is rebuilt here.
                view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
                view.hdm_NumInput_InputField.enabled = false;
                view.hdm_AllBtn_Button.gameObject.SetActive(false);
                view.hdm_Num_Text.text = $"激活时间:{data.activationTime},速率:{data.rate}/h";
                view.hdm_Icon_Image.sprite = ItemData.GetIndustryImage(data.categoryId, data.landLevel);
                view.hdm_Name_Text.text = ItemData.GetIndustryName(data.categoryId, data.landLevel);
    
            }else if (type == 1)
            {
                // Material mode reads id, item, maximum and price in that order. buyNum stays 0
                // until the player types or presses All.
                orderID = (string) initData[1];
                thingID = (int) initData[2];
                maxNum = (int) initData[3];
                price = (double) initData[4];
                if (thingID == 0) priceID = 1;
                else priceID = 0;
                view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
    
                view.hdm_NumInput_InputField.enabled = true;
                view.hdm_Num_Text.text = "拥有:0";
                view.hdm_AllBtn_Button.gameObject.SetActive(true);
                view.hdm_Icon_Image.sprite = ItemData.GetImage(thingID);
                view.hdm_Name_Text.text = ItemData.GetName(thingID);
            }
         

            view.hdm_CancelButton_Button.onClick.AddListener(delegate { UIAssets.Hdm_ShopBuyView.Item1.CloseAE(() => UIAssets.Hdm_ShopBuyView.Item1.DestroyUI()); });
            view.hdm_AllBtn_Button.onClick.AddListener(delegate { buyNum = maxNum; });
            // Text that does not parse, including an empty field, is ignored and buyNum keeps its
            // last value.
            view.hdm_NumInput_InputField.onValueChanged.AddListener(delegate(string str)
            {
                try
                {
                    buyNum = int.Parse(str);
                }
                catch
                {
                }
            });

            view.hdm_SureBtn_Button.onClick.AddListener(delegate
            {
                // Zero or an empty field is rejected before any request is sent.
                if (buyNum <= 0 || view.hdm_NumInput_InputField.text.Length <= 0)
                {
                    ToolFunc.ShowSmartTip("请输入正确数量");
                    return;
                }

                IsClick = true;
                view.hdm_SureBtn_Button.enabled = false;
                HttpInformationManager.OnGetRequest<GeneralMsg>(
                    $"/wantBuyOrSellForMaterials/purchase?id={orderID}&count={buyNum}",
                    result =>
                    {
                            var re = (GeneralMsg) result;

                            // The server message is shown on both success and failure.
                            ToolFunc.ShowSmartTip(re.msg);
                            if (re.code != 200)
                            {
                                return;
                            }

                            // On success the popup closes without the animation, backpack data is
                            // requested again and shop view 1 is refreshed.
                            UIAssets.Hdm_ShopBuyView.Item1.DestroyUI();
                           
                            MessageSend.SendBackPackData();
                            UIAssets.Hdm_ShopView.Item1.UpdateUI(1);
                        
                    });
            });

            // Requests backpack data so OnMessage can fill in held amounts.
            MessageSend.SendBackPackData();
        }
    }

    public override void OnDisplay()
    {
    }
    /// <summary>
    /// Set by confirm and cleared by Update after the 3-second wait. tempTime holds the time
    /// elapsed since then.
    /// </summary>
    private bool IsClick;
    private float tempTime;
    /// <summary>
    /// 回调拥有
    /// </summary>
    /// <param name="message"></param>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var re = message.ReadToJson<GetBackPackData>();

            if (re.code == 200)
            {
                for (int i = 0; i < re.data.Length; i++)
                {
                    // curHave comes from the entry matching priceID. The held count of the item is
                    // shown only in material mode.
                    if (re.data[i].type == priceID)
                       
                    {
                        curHave = re.data[i].popularity;
                    }

                    if (type == 1 && re.data[i].type == thingID)
                    
                        view.hdm_Num_Text.text = "拥有:" + re.data[i].popularity;
                    
                }
                view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
            }
            else
            {
                ToolFunc.ShowSmartTip(re.msg);
            }
        }
    }

    /// <summary>
    /// Plays the close animation and runs the callback 0.25 s later.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action?.Invoke(), 0);
    }
}
