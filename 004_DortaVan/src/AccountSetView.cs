/*
 * Drives the account settings screen. OnDisplay wires the return, bind and delete buttons to
 * destroy this screen or open ChangeNumView or AccountDelView through UIAssets, then calls
 * OnUpdate once so the phone label is filled.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;


public class AccountSetView : IUIDisplayLife
{
    private AutoAccountSetView view;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_AccountSetView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_AccountSetView.Item1.DestroyUI();
        });

        view.hdm_BindBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_ChangeNumView.Item1.ShowUI();
        });

        view.hdm_DelBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_AccountDelView.Item1.ShowUI();
        });

        OnUpdate();
    }

    public override void OnUpdate(params object[] updateData)
    {
        // Reads UserData on every call, so a null or empty number shows the unbound text instead
        // of a blank label.
        if (string.IsNullOrEmpty(NanGuoData.UserData.phoneNum))
        {
            view.hdm_Num_Text.text = "未绑定";
        }
        else 
        {
            view.hdm_Num_Text.text = NanGuoData.UserData.phoneNum;
        }
    }
}
