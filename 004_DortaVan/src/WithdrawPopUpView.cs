/*
 * Shows a withdrawal confirmation popup for an amount passed in through OnInitData and printed by
 * UpdateUI. OnDisplay assigns view and routes the back button, mask and cancel button to
 * CloseSelf. CloseSelf runs the close animation through OnCloseAE and destroys the UI in its
 * callback, while the confirm button only shows a tip. Backpack messages are cached in bagData by
 * type and followed by a machine definitions request.
 */
using DortaVan.UIFrame;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Serialization;
using DG.Tweening;

public class WithdrawPopUpView : IUIDisplayLife, IEventListener
{

    #region 组件
    AutoWithdrawPopUpView view;

    float withdrawAmt;

    /// <summary>
    /// 缓存玩家基建背包数据，刷新UI用
    /// </summary>
    Dictionary<int, MessageProtocol.Receive.BackPackData> bagData = new();
    #endregion

    #region 通用
    public override void OnInitData(params object[] initData)
    {
        // No arguments means an amount of 0; otherwise the first argument must be a boxed float,
        // since unboxing a boxed int or double throws InvalidCastException.
        if (initData.Length == 0)
        {
            withdrawAmt = 0f;
            return;
        }
        withdrawAmt = (float)initData[0];

    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WithdrawPopUpView.Item2;
        // Back, mask and cancel all lead to CloseSelf; each listener is cleared first so repeated
        // displays do not stack handlers.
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



    private void OnEnable()
    {

    }

    private void OnDisable()
    {

    }

    public override void OnOpenAE(Action action = null)
    {
    }

    public override void OnCloseAE(Action action = null)
    {
        view.hdm_Panel_Animator.Play("PopupFadeIn");
        // The close callback runs 0.25 seconds after the panel animation starts, so the DestroyUI
        // from CloseSelf waits for it.
        ToolFunc.DelayFunc(0.25f, () => action());
    }
    #endregion

    #region 数据接收
    public void HandleEvent(string eventId, IEventArgs args)
    {
    }

    public override void OnMessage(UIFrameMessageStruct message)
    {
        if (message.uiMessageID == MsgEnum.GetBackPackData)
        {
            var rec = message.ReadToJson<MessageProtocol.Receive.GetBackPackData>();
            for (int i = 0; i < rec.data.Length; ++i)
            {
                var d = rec.data[i];
                // Entries are keyed by type; a repeated type overwrites the cached entry.
                bagData[d.type] = d;
            }

            MessageSend.SendGetMachineDefs();
        }

    }
    #endregion


    #region 数据发送
    private void OnConfrim()
    {
        ToolFunc.ShowSmartTip("暂未开放");
    }
    #endregion

    #region 数据处理

    private void UpdateUI()
    {
        // The amount uses default float formatting after the yuan sign: 12.5 shows ￥12.5 and 0
        // shows ￥0.
        view.hdm_Info_withdraw_amt_Text.text = string.Format("￥{0}", withdrawAmt);
    }
    #endregion


    #region UI事件


    private void BtnA()
    {

    }

    private void IslandList(bool isOn)
    {

    }

    private void ShowRecord()
    {

    }

    private void ShowHowToPlay()
    {

    }


    /// <summary>
    /// 关闭自身
    /// </summary>
    public void CloseSelf()
    {

        // DestroyUI runs inside the CloseAE callback, so the close animation plays first.
        UIAssets.Hdm_WithdrawPopUpView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_WithdrawPopUpView.Item1.DestroyUI();
        });
    }
    #endregion
}
