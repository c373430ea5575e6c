/*
 * Binds the account deletion screen's buttons: the return button destroys this screen through its
 * UIAssets entry, and the confirm button has an empty handler.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;


public class AccountDelView : IUIDisplayLife
{
    private AutoAccountDelView view;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_AccountDelView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_AccountDelView.Item1.DestroyUI();
        });

        view.hdm_SureBtn_Button.onClick.AddListener(() =>{

        });

    }
}
