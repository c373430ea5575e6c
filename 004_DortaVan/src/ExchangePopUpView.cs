/*
 * Shows a popup for one currency exchange offer and sends the exchange request when the player
 * confirms. OnInitData stores the offer id, amount and price, and OnDisplay then binds the buttons
 * and fills the two text fields from them. A click on confirm sends a GET request carrying the id,
 * then blocks further clicks until the cooldown that Update counts down runs out. The reply
 * triggers a currency update event, refreshes the main view and shows the server's message. Every
 * close button goes through CloseSelf, and OnMessage stores backpack entries by type before asking
 * for machine definitions.
 */
using System;
using System.Collections.Generic;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ExchangePopUpView : IUIDisplayLife, IEventListener
{
    /// <summary> 做为参考调用 </summary>
    private AutoExchangePopUpView view;
    
    int id;
    double exchangeAmt;
    double cost;

    /// <summary>
    /// Seconds left before confirm accepts another click; zero or below means a click goes through.
    /// </summary>
    float exchangeClickCD = 0;
    
    
    public override void OnInitData(params object[] initData)
    {
        // initData must hold an int id, then a double amount, then a double cost; the casts unbox
        // directly, so a boxed int in a double slot throws InvalidCastException.
        id = (int)initData[0];
        exchangeAmt = (double)initData[1];
        cost = (double)initData[2];
    }

    void Update()
    {
        if (exchangeClickCD > 0)
        {
            exchangeClickCD -= Time.deltaTime;
        }
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_ExchangePopUpView.Item2;
    
        // Clearing the listeners before adding one keeps a repeated OnDisplay from stacking
        // duplicate handlers on the same button.
        view.hdm_Btn_back_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_back_Button.onClick.AddListener(CloseSelf);
        view.hdm_Mask_Button.onClick.RemoveAllListeners();
        view.hdm_Mask_Button.onClick.AddListener(CloseSelf);
        view.hdm_Btn_cancel_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_cancel_Button.onClick.AddListener(CloseSelf);

        view.hdm_Btn_confirm_Button.onClick.RemoveAllListeners();
        view.hdm_Btn_confirm_Button.onClick.AddListener(OnConfrim);

        UpdateUI();
    }

    void OnEnable()
    {

    }

    void OnDisable()
    {

    }

    public override void OnOpenAE(Action action = null)
    {
    }

    public override void OnCloseAE(Action action = null)
    {
        view.hdm_Panel_Animator.Play("PopupFadeIn");
        // The callback runs after a 0.25 second delay, which gives the animator time to play
        // before the caller's action.
        ToolFunc.DelayFunc(0.25f, () => action(), 0);
    }

    public void HandleEvent(string eventId, IEventArgs args)
    {

    }

    /// <summary>
    /// Holds the latest entry for each item type; a later entry with the same type overwrites the
    /// earlier one.
    /// </summary>
    Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new Dictionary<int, BackPackData>();

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var data = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
            for (int i = 0; i < data.data.Length; i++)
            {
                var item = data.data[i];
                bagData[item.type] = item;
            }
            MessageSend.SendGetMachineDefs();
        }
    }

    void OnConfrim()
    {
        if (exchangeClickCD <= 0)
        {
            // If Update runs once a frame at 60 fps, about 60 frames pass before the counter
            // reaches zero and confirm works again.
            exchangeClickCD = 1;
            HttpInformationManager.OnGetRequest<MessageProtocol.Receive.ExchangeForSilver>($"/balance/exchange?id={id}", (result) =>
            {
                EventManager.Instance.Dispatch(LocalMsgEnum.CurrencyUpdate, null);
                UIAssets.Hdm_MainView.Item1.UpdateUI();
                // The untyped result is cast back to ExchangeForSilver so its msg can be shown as
                // a tip.
                ToolFunc.ShowSmartTip(((MessageProtocol.Receive.ExchangeForSilver)result).msg);
            });
        }
    }

    #region 按钮事件

    void UpdateUI()
    {
        view.hdm_Info_exchange_amt_Text.text = $"{exchangeAmt}";
        // Uses the default double formatting, so a cost of 6 shows as "￥6确认".
        view.hdm_Info_btn_confirm_Text.text = $"￥{cost}确认";
    }
    
    void BtnA()
    {
        
    }

    void IslandList(bool isOn)
    {

    }

    void ShowRecord()
    {
      
    }

    void ShowHowToPlay()
    {
        
    }


    #endregion

    /// <summary>
    /// 按钮关闭自己 示例
    /// </summary>
    public void CloseSelf()
    {
        // DestroyUI is passed as the completion action, so the view is only destroyed when CloseAE
        // invokes it.
        UIAssets.Hdm_ExchangePopUpView.Item1.CloseAE(() => UIAssets.Hdm_ExchangePopUpView.Item1.DestroyUI());
    }
}
