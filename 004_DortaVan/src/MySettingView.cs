/*
 * Hub of the settings screen: the return button destroys it, and the edit, account and deal
 * buttons open EditDataView, AccountSetView and UserDealView through their UIAssets entries. This
 * screen is not closed when another one opens.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;


public class MySettingView : IUIDisplayLife
{
    private AutoMySettingView view;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_MySettingView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_MySettingView.Item1.DestroyUI();
        });

        view.hdm_EditBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_EditDataView.Item1.ShowUI();
        });

        view.hdm_SetBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_AccountSetView.Item1.ShowUI();
        });

        view.hdm_DealBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_UserDealView.Item1.ShowUI();
        });
    }
}
