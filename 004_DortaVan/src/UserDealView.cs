/*
 * Shows the user deal screen and wires only its return button, which destroys the screen through
 * its UIAssets entry.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
using UnityEngine.Events;


public class UserDealView : IUIDisplayLife
{
    private AutoUserDealView view;

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_UserDealView.Item2;

        view.hdm_ReturnBtn_Button.onClick.AddListener(() =>{
            UIAssets.Hdm_UserDealView.Item1.DestroyUI();
        });
    }
}
