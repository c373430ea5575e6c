/*
 * Publishes a sell order for either a material item (type 1) or an industry listing (type 2), set
 * up through OnUpdate after an item is picked. The sellNum setter clamps the quantity to
 * 0..maxNum. Both setters rewrite the expected-proceeds line as quantity × price × (1 −
 * serviceCharge), formatted with up to three decimals. OnDisplay wires the buttons and fetches the
 * service charge rate. The confirm button checks that an item is selected, that the values are
 * positive and, when limits apply, that the price is in range, then sends a GET for materials or a
 * POST for industry and disables itself for three seconds via Update.
 */
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using DortaVan.UIFrame;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using System;
using UnityEngine.UI;

public class WantSaleView : IUIDisplayLife
{
    int _sellNum;
    int maxNum;
    /// <summary>
    /// Fraction deducted from the proceeds, so 0.05 with 10 items at 2.0 shows 19. It is set from
    /// the getRate reply and set to 0 by OnUpdate for industry listings and for materials paid in
    /// item 0.
    /// </summary>
    float serviceCharge;
    /// <summary>
    /// Clamps before storing, so with maxNum 5 an input of 8 becomes 5 and -3 becomes 0. The input
    /// field is overwritten with the clamped value. maxNum is 0 until OnUpdate sets it, so any
    /// earlier assignment clamps to 0.
    /// </summary>
    int sellNum
    {
        get
        {
            return _sellNum;
        }
        set
        {
            if (value < 0)
                value = 0;
            if (value > maxNum)
                value = maxNum;
            view.hdm_LeftInput_InputField.text = value.ToString();
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (value * price*(1-serviceCharge)).ToString("0.###") + "个";
            _sellNum = value;
        }
    }

    double _price;
    double price
    {
        get
        {
            return _price;
        }
        // The description uses sellNum with the incoming value. Types 1 and 2 get the new text,
        // and other types leave the text unchanged.
        set
        {
            string temp = "预计获得" + ItemData.GetName(priceID) + (sellNum * value*(1-serviceCharge)).ToString("0.###") + "个";
            if (type == 2)
                view.hdm_Des_Text.text = temp;
            else if (type == 1)
            {
                if (IsLimitValue)
                    view.hdm_Des_Text.text = temp;
                else
                    view.hdm_Des_Text.text = temp;
            }
            _price = value;
        }
    }

    private int id = -1;
    /// <summary>
    /// Whether the confirm button enforces lowerLimit..upperLimit on the price. It is false when
    /// both limits are 0 or below, and for industry listings.
    /// </summary>
    private bool IsLimitValue = true;
    private bool IsClick = false;
    private float tempTime = 0;
    /// <summary>
    /// Re-enables the confirm button once more than 3 s of frame time have passed since the click.
    /// </summary>
    void Update()
    {
        if (IsClick)
        {
            tempTime += UnityEngine.Time.deltaTime;
            if (tempTime > 3)
            {
                tempTime = 0;
                view.hdm_SureBtn_Button.enabled = true;
                IsClick = false;
            }
        }
    }
    private double lowerLimit;
    private double upperLimit;

    private int priceID;
    private int type;
    private CanSaleIndustryListData data;
    /// <summary>
    /// updateData layout: [0] is type. Type 1 reads [1] as an int item id, [2] as a boxed double
    /// owned count, and [3] and [4] as boxed double limits. Type 2 reads [1] as a
    /// CanSaleIndustryListData.
    /// </summary>
    public override void OnUpdate(params object[] updateData)
    {
        if (updateData == null || updateData.Length == 0)
            return;
        type = (int)updateData[0];
        view.hdm_Icon_Image.gameObject.SetActive(true);
        view.hdm_Num_Text.gameObject.SetActive(true);
        if (type == 1)
        {
            id = (int)updateData[1];
            // The double cast unboxes the stored value before it is truncated to int, so 7.9
            // becomes 7.
            maxNum = (int)(double)updateData[2];

            lowerLimit = (double)updateData[3];
            upperLimit = (double)updateData[4];
            if (lowerLimit <= 0 && upperLimit <= 0)
            {
                IsLimitValue = false;
            }
            else
                IsLimitValue = true;
            // Item id 0 sells for item 1 and keeps the fetched fee, while any other id sells for
            // item 0 with no fee.
            if (id == 0)
            {
                priceID = 1;
            }
            else
            {
                priceID = 0;
                serviceCharge = 0;
            }
            string temp = "预计获得" + ItemData.GetName(priceID) + (sellNum * price*(1-serviceCharge)).ToString("0.###") + "个";
            view.hdm_RightIcon_Image.sprite = ItemData.GetImage(priceID);
            view.hdm_Des_Text.text = temp;
            view.hdm_Icon_Image.sprite = ItemData.GetImage(id);
            view.hdm_Name_Text.text = ItemData.GetName(id);
            view.hdm_LeftInput_InputField.enabled = true;
            view.hdm_AllBtn_Button.gameObject.SetActive(true);
            view.hdm_Num_Text.text = "" + "拥有:" + maxNum;
            view.hdm_Limit_Text.gameObject.SetActive(IsLimitValue);
            view.hdm_Limit_Text.text = $"{lowerLimit}~{upperLimit}";
        }
        else if (type == 2)
        {
            data = (CanSaleIndustryListData)updateData[1];
            IsLimitValue = false;
            // An industry listing sells exactly one unit, so maxNum and sellNum are 1 and the
            // quantity field and the All button are turned off.
            maxNum = 1;
            sellNum = 1;
            priceID = 0;
            serviceCharge = 0;
            view.hdm_RightIcon_Image.sprite = ItemData.GetImage(priceID);
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (sellNum * price*(1-serviceCharge)).ToString("0.###") + "个";
            view.hdm_Icon_Image.sprite = ItemData.GetIndustryImage(data.type, data.landLevel);
            view.hdm_Name_Text.text = ItemData.GetIndustryName(data.type, data.landLevel);
            view.hdm_LeftInput_InputField.enabled = false;
            view.hdm_AllBtn_Button.gameObject.SetActive(false);
            view.hdm_Num_Text.text = $"激活时间:{data.activationTime},速率:{data.rate}/h";
            view.hdm_Limit_Text.text = $"";
        }
    }
    private AutoWantSaleView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WantSaleView.Item2;
        view.hdm_CancelButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WantSaleView.Item1.CloseAE(() =>
            {
                UIAssets.Hdm_WantSaleView.Item1.DestroyUI();
            });
        });

        // Opens the item picker with argument 1, and the choice comes back through OnUpdate.
        view.hdm_IconBg_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_SelectThingView.Item1.ShowUI(1);
        });
        // Parse failures are ignored, and a parsed value still goes through the clamping setter.
        view.hdm_LeftInput_InputField.onEndEdit.AddListener((str) =>
        {
            try
            {
                sellNum = int.Parse(str);
            }
            catch

            {
            }
        }); view.hdm_AllBtn_Button.onClick.AddListener(() =>
        {
            // Sets the quantity to the owned count, which is already the upper bound.
            sellNum = maxNum;
        });
        view.hdm_RightInput_InputField.onValidateInput += OnValidateInput;
        view.hdm_RightInput_InputField.onEndEdit.AddListener((str) =>
        {
            try
            {
                price = double.Parse(str);
            }
            catch
            {
            }

        });
        view.hdm_SureBtn_Button.onClick.AddListener(() =>
        {
            // type 0 means no item has been picked yet.
            if (type <= 0)
            {
                ToolFunc.ShowSmartTip("请选择商品");
            }
            else if (price <= 0 || sellNum <= 0)
            {
                ToolFunc.ShowSmartTip("请输入正确的价格和数量");
            }
            else
            {
                // The range check is inclusive, so limits 1~5 accept 5 and reject 5.01. The button
                // stays enabled when the check fails.
                if (IsLimitValue)
                {
                    if (price < lowerLimit || price > upperLimit)
                    {
                        ToolFunc.ShowSmartTip("请输入正确的价格");
                        return;
                    }
                }
                IsClick = true;
                view.hdm_SureBtn_Button.enabled = false;
                // type=1 in the query marks a sell order, while the buy view sends 0 to the same
                // endpoint.
                if (type == 1)
                    HttpInformationManager.OnGetRequest<GeneralMsg>($"/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders?categoryId={id}&count={sellNum}&price={price}&type=1", result =>
                    {
                        GeneralMsg msg = (GeneralMsg)result;
                        if (msg.code != 200)
                            ToolFunc.ShowSmartTip(msg.msg);
                        else
                        {
                            ToolFunc.ShowSmartTip("发布成功");
                            UIAssets.Hdm_WantSaleView.Item1.DestroyUI();
                            MessageSend.SendBackPackData();
                            UIAssets.Hdm_ShopView.Item1.UpdateUI(1);
                        }
                    });

                else if (type == 2)
                {
                    string url = "" + $"/wantBuyOrSellForIndustry/publishPurchaseOrConsignmentOrders";

                    // count is sellNum, which OnUpdate fixes at 1 for industry listings.
                    IndustrySale sale = new IndustrySale()
                    {
                        categoryId = data.type,
                        count = sellNum,
                        price = price,
                        type = 1,
                        productId = data.id
                    };

                    HttpInformationManager.OnPostRequest<GeneralMsg>(url, sale, result =>
                    {
                        GeneralMsg msg = (GeneralMsg)result;
                        // The server message is shown for both success and failure.
                        ToolFunc.ShowSmartTip(msg.msg);
                        if (msg.code != 200)
                        {
                            return;
                        }
                        MessageSend.SendBackPackData();
                        UIAssets.Hdm_WantSaleView.Item1.DestroyUI();
                        UIAssets.Hdm_ShopView.Item1.UpdateUI(1);
                    });
                }
            }
        });

        // The fee rate comes back as text in msg, and float.Parse throws if that text is not a
        // number. If the reply arrives after OnUpdate set serviceCharge to 0, the fetched rate
        // replaces that 0.
        HttpInformationManager.OnGetRequest<GeneralMsg>("/wantBuyOrSellForMaterials/getRate", result =>
        {
            GeneralMsg msg = (GeneralMsg)result;
            if (msg.code != 200)
            {
                ToolFunc.PopUpTip(msg.msg);
                return;
            }
            serviceCharge = float.Parse(msg.msg);
            view.hdm_Des_Text.text = "预计获得" + ItemData.GetName(priceID) + (sellNum * price * (1 - serviceCharge)).ToString("0.###") + "个";
        });
    }

    /// <summary>
    /// Plays the popup animation, then calls action after 0.25 s, so a caller must pass a non-null
    /// action.
    /// </summary>
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.250f, () => { action(); });
    }

    /// <summary>
    /// Uses the same filter as the buy view: digits and one dot. A digit is refused once the text
    /// already has three characters after the dot, so "2.12" accepts another digit and "2.125"
    /// refuses it.
    /// </summary>
    char OnValidateInput(string text, int charIndex, char addedChar)
    {
        if (addedChar == '.')
        {
            if (text.IndexOf('.') != -1)//已经包含了
                return '\0';
            else
                return addedChar;
        }
        else if (addedChar >= '0' && addedChar <= '9')//数字
        {
            int index = text.IndexOf('.');
            if (index != -1)
            {
                if (text.Length - 2 - index > 1)
                    return '\0';
            }
            return addedChar;
        }
        else
            return '\0';
    }

}
