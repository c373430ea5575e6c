/*
 * Settings popup that shows each toggle's CloseImage child when the matching UserData.userData
 * flag is 1 and hides it otherwise; the back button closes with the popup animation and then
 * destroys the view.
 */
using DortaVan.UIFrame;
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class YSSZViewScript : IUIDisplayLife
{
    AutoYSSZView view;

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
        view = UIAssets.Hdm_YSSZView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(
            () =>
        {
            UIAssets.Hdm_YSSZView.Item1.CloseAE(() =>
            {
                //返回按钮
                UIAssets.Hdm_YSSZView.Item1.DestroyUI();
            });
        });

        InitUI();
    }

    void InitUI()
    {
        // Find looks for a direct child named CloseImage; if it is missing, Find returns null and
        // the gameObject access throws.
        view.hdm_WDYQRToggle_RectTransform.Find("CloseImage").gameObject.SetActive(UserData.userData.inviterVisible==1);
        view.hdm_WDHYToggle_RectTransform.Find("CloseImage").gameObject.SetActive(UserData.userData.friendsVisible ==1);
    }
}
