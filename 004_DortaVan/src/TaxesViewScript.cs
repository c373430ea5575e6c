/*
 * Shows a tax-sharing summary from a GetTaxesData object handed in as the first argument of
 * OnInitData or OnUpdate. InitUI divides the revenue by the total medal count to get a per-medal
 * share, then multiplies that share by the user's medal count.
 */
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class TaxesViewScript : IUIDisplayLife
{
     private AutoTaxesView view;
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PageFlipClose");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action();

        });
    }


    public override void OnDisplay()
    {
        view = UIAssets.Hdm_TaxesView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_LingQuButton_Button.onClick.AddListener(PostLingQuMsg);
    }
    public override void OnInitData(params object[] initData)
    {
        // view is assigned before OnUpdate because InitUI dereferences it.
        view = UIAssets.Hdm_TaxesView.Item2;
        OnUpdate(initData);
    }
    public override void OnUpdate(params object[] updateData)
    {
        // updateData must hold a GetTaxesData at index 0; an empty array or another type throws.
        MessageProtocol.Receive.GetTaxesData data = (MessageProtocol.Receive.GetTaxesData)updateData[0];
        InitUI(data);
    }
    void BackButtonEvent()
    {
        UIAssets.Hdm_TaxesView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_TaxesView.Item1.DestroyUI();
        });
    }
    void PostLingQuMsg()
    {
    }

    private void InitUI(GetTaxesData data)
    {
        view.hdm_CurAllTaxesText_Text.text = data.revenueCount.ToString();
        view.hdm_AllXunZhangNumText_Text.text = data.allMedalMessage.destroyedNot.ToString();
       
        // A zero or negative total skips the division and shows 0 for both shares.
        if (data.allMedalMessage.destroyedNot <= 0)
        {
            view.hdm_CanGuaFenText_Text.text = "0";
            view.hdm_TodayCanGuaFenText_Text.text = "0";
        }
        else
        {
            // Revenue 100 over 50 medals gives 2 per medal, and a user holding 3 gets 6; the
            // format #.##### keeps up to five decimals and drops trailing zeros.
            view.hdm_CanGuaFenText_Text.text = (data.revenueCount / data.allMedalMessage.destroyedNot).ToString("#.#####");
            view.hdm_TodayCanGuaFenText_Text.text = ((data.revenueCount / data.allMedalMessage.destroyedNot) * data.userMedalMessage.destroyedNot).ToString("#.#####");
        }
        view.hdm_TodayDestroyText_Text.text = data.allMedalMessage.destroyedToday.ToString();
        view.hdm_MyXunZhangNumText_Text.text = data.userMedalMessage.destroyedNot.ToString();
        view.hdm_AllGetText_Text.text = data.acquiredCount.ToString();
    }
}
