/*
 * Shows the stored real-name record. The back button fades the view out before destroying it, and
 * the display posts to /user/getRealNameInfo. The returned name and ID-card number are written
 * into the labels only when the reply code is 200.
 */
using BestHTTP;
using DortaVan.UIFrame;
using MessageProtocol;
using MessageProtocol.Receive;
using MessageProtocol.Send;
using Newtonsoft.Json;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class RealNameInfoViewScript : IUIDisplayLife
{
    public override void OnDisplay()
    {
        UIAssets.Hdm_RealNameInfoView.Item2.hdm_BackButton_Button.onClick.AddListener(delegate {
            UIAssets.Hdm_RealNameInfoView.Item1.CloseAE(() => { UIAssets.Hdm_RealNameInfoView.Item1.DestroyUI(); });
        });
        // Sends a null payload; with any other code the labels keep their prefab text.
        HttpInformationManager.OnPostRequest<MessageProtocol.Receive.RealNameInfoMsg>("/user/getRealNameInfo", null, (result) =>
        {
            MessageProtocol.Receive.RealNameInfoMsg res = (MessageProtocol.Receive.RealNameInfoMsg)result;
            if (res.code == 200)
            {
                UIAssets.Hdm_RealNameInfoView.Item2.hdm_NameText_Text.text = res.data.idCardName;
                UIAssets.Hdm_RealNameInfoView.Item2.hdm_IDCardText_Text.text = res.data.idCardNumber;
            }
        });
    }
    /// <summary>
    /// Runs action 0.25 s after starting the popup clip, so destruction waits for the animation.
    /// </summary>
    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, delegate ()
        {
            action();
        });
    }
}
