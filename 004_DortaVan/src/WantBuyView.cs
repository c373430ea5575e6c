/*
 * Publishes a purchase order for either a material item (type 1) or an industry listing (type 2).
 * The item is chosen in a separate selection view and delivered through OnUpdate. The quantity and
 * price fields feed the buyNum and price properties, whose setters rewrite the description showing
 * the held amount of the paying item and the order cost. OnDisplay wires the buttons and requests
 * backpack data, and OnMessage stores the held amount from the reply in curHave. The confirm
 * button validates input, disables itself for about three seconds via Update, and sends a GET or a
 * POST depending on type.
 */
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using GetBackPackData = MessageProtocol.Receive.GetBackPackData;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine;
using System;

public class WantBuyView : IUIDisplayLife
{
    /// <summary>
    /// Held amount of the paying item (priceID), set from GetBackPackData replies and 0 until one
    /// arrives.
    /// </summary>
    private double curHave = 0;
    /// <summary>
    /// The setter writes the input field and the description before storing, using the new value
    /// times the current price, so 3 at price 2.5 shows 7.5. It requires view to be set, meaning
    /// OnDisplay has run.
    /// </summary>
    private int buyNum
    {
        get
        {
            return _buyNum;
        }
        set
        {
            view.hdm_LeftInput_InputField.text = value.ToString();
            view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{value*price}个";
            _buyNum = value;
        }
    }

    private int _buyNum;
    /// <summary>
    /// The setter multiplies buyNum by the incoming value, because _price is updated only
    /// afterwards.
    /// </summary>
    private double price
    {
        get
        {
            return _price;
        }
        set
        {
            view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum*value}个";
            _price = value;
        }
    }
    private double _price;
    /// <summary>
    /// Material item id for type 1, which stays -1 until OnUpdate sets it.
    /// </summary>
    private int id = -1;
    /// <summary>
    /// IsClick and tempTime form the cooldown that Update uses to re-enable the confirm button.
    /// </summary>
    private bool IsClick = false;
    private float tempTime = 0;

    /// <summary>
    /// Item id of the currency the order is paid in. OnUpdate sets it to 1 when id is 0 and to 0
    /// otherwise.
    /// </summary>
    private int priceID;
    /// <summary>
    /// 0 means nothing has been chosen yet, 1 is a material and 2 is an industry listing, as set by
    /// OnUpdate.
    /// </summary>
    private int type;
    private double lowerLimit;
    private double upperLimit;
    private CanSaleIndustryListData data;
    void Update()
    {
        if (IsClick)
        {
            tempTime += Time.deltaTime;
            // Re-enables the confirm button once more than 3 s of frame time have built up since
            // the click, whatever the request outcome.
            if (tempTime > 3)
            {
                tempTime = 0;
                view.hdm_SureBtn_Button.enabled = true;
                IsClick = false;
            }
        }
    }

    private AutoWantBuyView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WantBuyView.Item2;
        view.hdm_CancelButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WantBuyView.Item1.CloseAE(() =>
            {
                UIAssets.Hdm_WantBuyView.Item1.DestroyUI();
            });
        });

        view.hdm_IconBg_Button.onClick.AddListener(() =>
        {
            // Opens the item picker with argument 2, and the choice comes back through OnUpdate.
            UIAssets.Hdm_SelectThingView.Item1.ShowUI(2);
        });
        // Text that int.Parse rejects, such as non-numeric or out-of-range input, throws and is
        // ignored, leaving buyNum at its previous value.
        view.hdm_LeftInput_InputField.onEndEdit.AddListener((str) =>
        {
            try
            {
                buyNum = int.Parse(str);
            }
            catch
            {

            }
        });

        // Filters each typed character of the price field through OnValidateInput.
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
            // type is 0 until OnUpdate runs, so this catches a press before any item is picked.
            if (type <= 0)
            {
                ToolFunc.ShowSmartTip("请选择商品");
            }
            else if (price <= 0 || buyNum <= 0)
            {
                ToolFunc.ShowSmartTip("请输入正确的价格和数量");
            }
            else
            {
                IsClick = true;
                view.hdm_SureBtn_Button.enabled = false;
                // Materials use a GET with query parameters, and type=0 marks a purchase, while
                // the sell view sends 1 to the same endpoint.
                if (type == 1)
                    HttpInformationManager.OnGetRequest<GeneralMsg>($"/wantBuyOrSellForMaterials/publishPurchaseOrConsignmentOrders?categoryId={id}&count={buyNum}&price={price}&type=0", result =>
                    {
                        GeneralMsg msg = (GeneralMsg)result;
                        if (msg.code != 200)
                            ToolFunc.ShowSmartTip(msg.msg);
                        else
                        {
                            ToolFunc.ShowSmartTip("发布成功");
                            // On success the view is destroyed without the close animation, the
                            // backpack is re-requested, and the shop view is updated with 0.
                            UIAssets.Hdm_WantBuyView.Item1.DestroyUI();
                            MessageSend.SendBackPackData();
                            UIAssets.Hdm_ShopView.Item1.UpdateUI(0);
                        }
                    });

                else if (type == 2)
                {
                    string url = "" + $"/wantBuyOrSellForIndustry/publishPurchaseOrConsignmentOrders";

                    // Industry orders post a body with count fixed at 1, plus the selected
                    // listing's category and id.
                    IndustrySale sale = new IndustrySale()
                    {
                        categoryId = data.type,
                        count = 1,
                        price = price,
                        type = 0,
                        productId = data.id
                    };

                    HttpInformationManager.OnPostRequest<GeneralMsg>(url, sale, result =>
                    {
                        GeneralMsg msg = (GeneralMsg)result;
                        // The server message is shown whether or not the request succeeded.
                        ToolFunc.ShowSmartTip(msg.msg);
                        if (msg.code != 200)
                        {
                            return;
                        }
                        MessageSend.SendBackPackData();
                        UIAssets.Hdm_WantBuyView.Item1.DestroyUI();
                        UIAssets.Hdm_ShopView.Item1.UpdateUI(0);
                    });
                }
            }
        });
        // The reply is matched in OnMessage against whatever priceID holds when it arrives.
        MessageSend.SendBackPackData();

    }
    /// <summary>
    /// updateData layout: [0] is type. For type 1, [1] is an int item id and [3] and [4] are boxed
    /// doubles for the price limits, while [2] is not read. For type 2, [1] is a
    /// CanSaleIndustryListData. Other type values only show the icon.
    /// </summary>
    public override void OnUpdate(params object[] updateData)
    {
        if (updateData == null || updateData.Length == 0)
            return;
        type = (int)updateData[0];
        view.hdm_Icon_Image.gameObject.SetActive(true);
        if (type == 1)
        {
            id = (int)updateData[1];

            lowerLimit = (double)updateData[3];
            upperLimit = (double)updateData[4];

            // Item id 0 is paid for with item 1, and every other id with item 0.
            if (id == 0)
                priceID = 1;
            else
                priceID = 0;

            view.hdm_RightIcon_Image.sprite = ItemData.GetImage(priceID);
            view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
            view.hdm_Icon_Image.sprite = ItemData.GetImage(id);
            view.hdm_Name_Text.text = ItemData.GetName(id);
            view.hdm_Limit_Text.text = $"{lowerLimit}~{upperLimit}";

            // When both limits are negative there is no range, so the limit text is blanked.
            if (lowerLimit < 0 && upperLimit < 0)
            {
                view.hdm_Limit_Text.text = $"";
            }

        }
        else if (type == 2)
        {
            data = (CanSaleIndustryListData)updateData[1];
            // The setter also refreshes the quantity field and the description.
            buyNum = 1;
            priceID = 0;
            view.hdm_RightIcon_Image.sprite = ItemData.GetImage(priceID);
            view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
            view.hdm_Icon_Image.sprite = ItemData.GetIndustryImage(data.type, data.landLevel);
            view.hdm_Name_Text.text = ItemData.GetIndustryName(data.type, data.landLevel);
        }
    }

    /// <summary>
    /// Only GetBackPackData messages are handled. The entry whose type equals priceID sets curHave,
    /// the last match wins if several match, and curHave keeps its old value if none match.
    /// </summary>
    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            GetBackPackData data = message.ReadToJson<GetBackPackData>();
            if (data.code == 200)
            {
                for (int i = 0; i < data.data.Length; i++)
                {
                    if (data.data[i].type == priceID)
                        curHave = data.data[i].popularity;
                }
                view.hdm_Des_Text.text = $"剩余{ItemData.GetName(priceID)}{curHave}个，收购需支付{buyNum * price}个";
            }
            else
                ToolFunc.ShowSmartTip(data.msg);
        }
    }
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.250f, () => { action(); });
    }

    /// <summary>
    /// Allows only digits and one dot. With index as the dot's position, a digit is refused when
    /// text.Length - 2 - index &gt; 1: "1.23" (4-2-1 = 1) accepts another digit, while "1.234"
    /// (5-2-1 = 2) refuses it. Returning '\0' drops the character.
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
