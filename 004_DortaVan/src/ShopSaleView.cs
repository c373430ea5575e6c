/*
 * Runs a sell dialog that sells either a quantity of a material into an existing buy order (mode
 * 1) or one industry holding (mode 2), chosen by the first value passed to OnInitData. OnInitData
 * fills the fields and view, wires the buttons, asks for backpack data and fetches the fee rate.
 * OnMessage then caps the quantity by what the player holds. Every button and input goes through
 * the sellNum setter, which clamps the quantity and redraws the expected-proceeds text. Confirm
 * sends only the order id and count, and Update re-enables that button three seconds later.
 */
using System;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;
using Time = UnityEngine.Time;

public class ShopSaleView : IUIDisplayLife
{

    private int _sellNum;

    /// <summary>
    /// Clamps in a fixed order: to 0, then to maxNum, then to canNum, so the smaller cap wins.
    /// Example: typing 50 with maxNum 30 and canNum 20 gives 30, then 20, and both the box and the
    /// preview are rewritten with 20.
    /// </summary>
    private int sellNum
    {
        get => _sellNum;
        set
        {
            if (value < 0)
            {
                value = 0;
            }

            if (value > maxNum)
            {
                value = (int)maxNum;
            }

            if (value > canNum)
            {
                value = canNum;
            }

            view.hdm_NumInput_InputField.text = value.ToString();
            // Proceeds are count × unit price × (1 − fee), printed with at most three decimals: 4
            // × 2.5 × 0.95 gives 9.5.
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (value * price * (1 - serviceCharge)).ToString("0.###") + "个";
            _sellNum = value;
        }
    }

    private double price;
    private int canNum;
    private double maxNum;
    private string orderID;
    private int thingID;
    private int priceID;
    /// <summary>
    /// Mode from initData[0]: 1 sells a material into a buy order, 2 sells one industry holding;
    /// OnMessage reads it to decide whether maxNum follows the backpack.
    /// </summary>
    private int type;

    private IndustryShopListData data;

    private bool IsClick = false;
    private float tempTime;

    private AutoShopSaleView view;

    /// <summary>
    /// Counts the confirm-button lockout: once a sale is sent, 3 seconds of frame time must pass
    /// before the button is enabled again.
    /// </summary>
    private void Update()
    {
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
        if (initData == null || initData.Length == 0)
        {
            return;
        }
        type = (int)initData[0];
        view = UIAssets.Hdm_ShopSaleView.Item2;
        if (type == 2)
        {
            data = (IndustryShopListData)initData[1];
            orderID = data.id;
            price = data.price;

            // maxNum and canNum must be set before sellNum, because the setter clamps to both and
            // their zero defaults would turn 1 into 0.
            maxNum = 1;
            canNum = 1;
            sellNum = 1;
            priceID = 0;
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (sellNum * price * (1 - serviceCharge)).ToString("0.###") + "个";
            view.hdm_NumInput_InputField.enabled = false;
            view.hdm_AllBtn_Button.gameObject.SetActive(false);

            view.hdm_Num_Text.text = $"激活时间:{data.activationTime},速率:{data.rate}/h";
            view.hdm_Icon_Image.sprite = ItemData.GetIndustryImage(data.categoryId, data.landLevel);
            view.hdm_Name_Text.text = ItemData.GetIndustryName(data.categoryId, data.landLevel);

        }
        else if (type == 1)
        {
            // Argument order matches ShopView's SetItem1 call: order id, item id, remaining count,
            // unit price.
            orderID = (string)initData[1];
            thingID = (int)initData[2];
            canNum = (int)initData[3];
            price = (double)initData[4];
            // Item 0 is paid for in item 1 and any other item in item 0 with no fee; a successful
            // getRate reply later overwrites the fee in either case.
            if (thingID == 0)
            {
                priceID = 1;
            }
            else
            {
                priceID = 0;
                serviceCharge = 0;
            }
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (sellNum * price * (1 - serviceCharge)).ToString("0.###") + "个";
            view.hdm_NumInput_InputField.enabled = true;
            view.hdm_AllBtn_Button.gameObject.SetActive(true);
            view.hdm_Icon_Image.sprite = ItemData.GetImage(thingID);
            view.hdm_Name_Text.text = ItemData.GetName(thingID);
        }

        view.hdm_CancelButton_Button.onClick.AddListener(() => { UIAssets.Hdm_ShopSaleView.Item1.CloseAE(() => { UIAssets.Hdm_ShopSaleView.Item1.DestroyUI(); }); });
        view.hdm_AllBtn_Button.onClick.AddListener(() => { sellNum = (int)maxNum; });
        view.hdm_NumInput_InputField.onValueChanged.AddListener((str) =>
        {
            try
            {
                // Text that fails to parse is ignored, so the last valid quantity stays in place.
                sellNum = int.Parse(str);
            }
            catch { }
        });

        view.hdm_SureBtn_Button.onClick.AddListener(() =>
        {
            // Rejects an empty box or a zero count; the setter has already raised negatives to 0.
            if (sellNum <= 0 || view.hdm_NumInput_InputField.text.Length <= 0)
            {
                ToolFunc.ShowSmartTip("请输入正确数量");
                return;
            }
            IsClick = true;
            view.hdm_SureBtn_Button.enabled = false;

            // Sends the count only; price and fee are settled by the server. In mode 2 orderID is
            // the holding's id.
            HttpInformationManager.OnGetRequest<GeneralMsg>($"/wantBuyOrSellForMaterials/sellToTheBuyer?id={orderID}&count={sellNum}", (result) => {
                GeneralMsg temp = (GeneralMsg)result;
                ToolFunc.ShowSmartTip(temp.msg);
                if (temp.code != 200)
                {
                    return;
                }
                // The server message is shown either way; only on success are the shop list and
                // backpack refreshed and the dialog torn down.
                UIAssets.Hdm_ShopView.Item1.UpdateUI(0);
                MessageSend.SendBackPackData();
                UIAssets.Hdm_ShopSaleView.Item1.DestroyUI();

            });
        });
        // The reply arrives through OnMessage, which fills maxNum in mode 1.
        MessageSend.SendBackPackData();

        HttpInformationManager.OnGetRequest<GeneralMsg>("/wantBuyOrSellForMaterials/getRate", (result) => {
            GeneralMsg temp = (GeneralMsg)result;
            if (temp.code != 200)
            {
                ToolFunc.PopUpTip(temp.msg);
                return;
            }
            // The rate arrives as a fraction in msg, so "0.05" keeps 95% of the proceeds.
            serviceCharge = float.Parse(temp.msg);
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (sellNum * price * (1 - serviceCharge)).ToString("0.###") + "个";
        });
    }

    private float serviceCharge = 0.05f;

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData temp = message.ReadToJson<GetBackPackData>();
            if (temp.code == 200)
            {
                for (int i = 0; i < temp.data.Length; i++)
                {
                    // Mode 2 sells one holding, so its fixed maxNum of 1 and its activation text
                    // are kept.
                    if (type == 1 && temp.data[i].type == thingID)
                    {
                        // popularity holds the amount of the item whose type matches thingID, and
                        // it also feeds the owned-count label.
                        maxNum = temp.data[i].popularity;
                    }
                }
                if (type == 1)
                    view.hdm_Num_Text.text = "拥有:" + maxNum;
            }
            else
            {
                ToolFunc.ShowSmartTip(temp.msg);
            }
        }
    }

    public override void OnDisplay()
    {
    }

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        // Waits 0.25 s for the animation before running the caller's teardown, such as the cancel
        // button's DestroyUI.
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
}
