/*
 * Account-binding info popup: on display it shows whether a zfb account is bound, using a prompt
 * label in one color or the stored name and number in another. Its bind button opens the zfb
 * binding view only when none is bound, and the back button closes with the popup animation and
 * then destroys the view.
 */
using DortaVan.UIFrame;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WXInfoViewScript : IUIDisplayLife
{
    AutoWXInfoView view;

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }


    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WXInfoView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_BindZFBButton_Button.onClick.AddListener(BindZFBButtonEvent);

        initUI();
    }

    private void initUI()
    {
        // An empty zfbNumber counts as unbound; UserData.userData and zfbNumber must be non-null
        // for the Length check.
        if (UserData.userData.zfbNumber.Length < 1)
        {
            view.hdm_ZFBBindStateText_Text.text = "去绑定";
            view.hdm_ZFBBindStateText_Text.color = ToolFunc.GetColorToString("#1CA166");
        }
        else
        {
            UIAssets.Hdm_WXInfoView.Item2.hdm_ZFBBindStateText_Text.text = UserData.userData.zfbName + "(" + UserData.userData.zfbNumber + ")";
            view.hdm_ZFBBindStateText_Text.color = ToolFunc.GetColorToString("#9E7F66");
        }
    }

    void BackButtonEvent()
    {
        UIAssets.Hdm_WXInfoView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_WXInfoView.Item1.DestroyUI();
        });
    }

    void BindZFBButtonEvent()
    {
        if (UserData.userData.zfbNumber.Length < 1)
        {
            UIAssets.Hdm_BindZFBView.Item1.ShowUI();
        }
        else
        {
            ToolFunc.ShowSmartTip("已绑定");
        }
    }
}
