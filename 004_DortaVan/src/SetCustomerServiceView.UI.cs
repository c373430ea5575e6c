/*
 * Wires a contact screen whose back button destroys it at once, with no close animation. Each of
 * the three copy buttons puts the text currently shown in its matching label on the clipboard.
 * Those labels are the two QQ labels and the telephone label, so changing a label's text changes
 * what gets copied.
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

public class SetCustomerServiceViewScript : IUIDisplayLife
{
    public override void OnDisplay() 
    {
        UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_BackButton_Button.onClick.AddListener(delegate
        {
            UIAssets.Hdm_SetCustomerServiceView.Item1.DestroyUI();
        });
        UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_QQCopyButton1_Button.onClick.AddListener(delegate
        {
            ToolFunc.CopyStr(UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_QQText1_Text.text);
        });
        UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_QQCopyButton2_Button.onClick.AddListener(delegate
        {
            ToolFunc.CopyStr(UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_QQText2_Text.text);
        });
        UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_TelCopyButton_Button.onClick.AddListener(delegate
        {
            ToolFunc.CopyStr(UIAssets.Hdm_SetCustomerServiceView.Item2.hdm_TelText_Text.text);
        });
    }
}
