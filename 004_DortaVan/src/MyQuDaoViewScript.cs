/*
 * Shows channel figures from the MyFriendData that FriendViewScript passes through ShowUI(data).
 * OnInitData must run before OnDisplay, since OnDisplay reads data. The sure button requests
 * "/invite/receiveIncome". On success it refreshes the friend panel and destroys this panel
 * without the close animation.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;

public class MyQuDaoViewScript : IUIDisplayLife
{
    private AutoMyQuDaoView view;
    private MessageProtocol.Receive.MyFriendData data;

    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => {
            action();
        });
    }

    public override void OnInitData(params object[] initData)
    {
        // Expects the first init argument to be a MyFriendData; the cast fails on any other type.
        data = (MessageProtocol.Receive.MyFriendData)(initData[0]);
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MyQuDaoView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);

        view.hdm_TodayAddNumText_Text.text = $"{data.todayChannelCount}";
        view.hdm_TodayAdRevenueText_Text.text = $"{data.todayChannelRmb}";
        view.hdm_QuDaoAllPeopleNumText_Text.text = $"{data.channelTotalCount}";
        view.hdm_QuDaoAdRevenueText_Text.text = $"{data.accumulateChannelRmb}";
        view.hdm_QuDaoJinDuText_Text.text = $"{data.channelBalance}/5000";
        // Progress is channelBalance against a fixed 5000. For example, 1250 gives "1250/5000",
        // "25%" and a fill of 0.25. The d and f operands make both divisions floating point.
        view.hdm_JinDuText_Text.text = $"{(data.channelBalance / 5000d) * 100d}%";
        view.hdm_JinDuImage_Image.fillAmount = (float)data.channelBalance / 5000f;
    }

    private void SureButtonEvent()
    {
        HttpInformationManager.OnGetRequest<MessageProtocol.Receive.GeneralMsg>("/invite/receiveIncome", (result) =>
        {
            var msg = (MessageProtocol.Receive.GeneralMsg)result;
            ToolFunc.ShowSmartTip(msg.msg);
            if(msg.code == 200)
            {
                UIAssets.Hdm_FriendView.Item1.UpdateUI();   //更新好友界面，提现货币减少
                UIAssets.Hdm_MyQuDaoView.Item1.DestroyUI(); //销毁自己
            }
        });
    }

    private void BackButtonEvent()
    {
        UIAssets.Hdm_MyQuDaoView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_MyQuDaoView.Item1.DestroyUI();
        });
    }
}
