/*
 * Feedback popup whose back and confirm buttons both close it with the animated close and then
 * destroy it; the confirm handler only closes.
 */
using System;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 在线客服
/// </summary>
public class FeedbackView : IUIDisplayLife
{
    AutoFeedbackView view;


    public override void OnCloseAE(Action action = null)
    {
        // The callback fires 0.25 s after the animator state starts.
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }


    public override void OnDisplay()
    {
        view = UIAssets.Hdm_FeedbackView.Item2;
        //注册点击返回按钮
        view.hdm_BackButton_Button.onClick.RemoveAllListeners();
        view.hdm_BackButton_Button.onClick.AddListener(CancelButtonEvent);

        //注册点击确定按钮
        view.hdm_SureButton_Button.onClick.RemoveAllListeners();
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
    }


    #region 按钮事件

    //点击返回按钮
    private void CancelButtonEvent()
    {
        UIAssets.Hdm_FeedbackView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_FeedbackView.Item1.DestroyUI();
        });
    }

    //点击确定按钮
    private void SureButtonEvent()
    {
       

        UIAssets.Hdm_FeedbackView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_FeedbackView.Item1.DestroyUI();
        });
    }


    #endregion
}
