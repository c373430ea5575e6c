/*
 * Shows the privacy agreement pop-up. Its back button plays the PopupFadeIn clip, waits 0.25 s and
 * then destroys the pop-up through the action passed to OnCloseAE.
 */
using BestHTTP.WebSocket;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PrivacyAgreementPopUpScript : IUIDisplayLife
{
    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action.Invoke();
        });
    }

    public override void OnDisplay()
    {
        // The view is taken from UIAssets here; this class keeps no field for it.
        UIAssets.Hdm_PrivacyAgreementPopUp.Item2.valvivo_BackButton_Button.onClick.AddListener(CancelButtonEvent);
    }

    private void CancelButtonEvent()
    {
        UIAssets.Hdm_PrivacyAgreementPopUp.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_PrivacyAgreementPopUp.Item1.DestroyUI();
        });
    }
}
