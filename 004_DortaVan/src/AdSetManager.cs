using AdSdk;
using DortaVan.UIFrame;
using UnityEngine;

/// <summary>
/// The game's manager over the ad service: starts it, plays a rewarded video for a reward point, and
/// passes the reward on: the luck ad refreshes the main view, the workers' ads refresh the workshop.
/// </summary>
public class AdSetManager : MonoSingleton<AdSetManager>, IInitResultListener, IRewardListener
{
    public void Init()
    {
        AdService.Init("YOUR_AD_APP_ID", OnSuccess, OnError);
    }

    public void ShowReward(RewardPoint rewardPoint)
    {
        AdService.ShowRewardVideo(rewardPoint.ToString(), new RewardCallbacks
        {
            onShow = OnShow, onVideoStart = OnVideoStart, onVideoEnd = OnVideoEnd,
            onReward = OnReward, onClose = OnClose, onError = OnError,
        });
    }

    public void OnSuccess() => Debug.Log("ad service ready");

    public void OnError(string message) => Debug.LogError("ad service: " + message);

    public void OnError(string errorCode, string errorMessage) => ToolFunc.ShowSmartTip(errorMessage);

    public void OnShow(string key) { }

    public void OnClick() { }

    public void OnClose(string key) { }

    public void OnVideoEnd(string key) { }

    public void OnVideoStart() { }

    public void OnReward(string key, int arg)
    {
        if (key == nameof(RewardPoint.LingLu))
            UIAssets.Hdm_MainView.Item1.UpdateUI();
        else
            EventManager.Instance.Dispatch(LocalMsgEnum.WorkShopAdUpdate);
    }

    public void OnServiceResponse(int code) { }
}
