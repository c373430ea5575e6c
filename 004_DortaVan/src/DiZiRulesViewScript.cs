/*
 * A popup with only a back button, which plays the close animation and then destroys its own UI
 * instance.
 */
using DortaVan.UIFrame;
using System;
using UnityEngine;
using UnityEngine.Events;

public class DiZiRulesViewScript : IUIDisplayLife
{
    AutoDiZiRulesView view;
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_DiZiRulesView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
    }
    /// <summary>
    /// Closing through CloseAE lets the animation delay run before DestroyUI.
    /// </summary>
    private void BackButtonEvent()
    {
        UIAssets.Hdm_DiZiRulesView.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_DiZiRulesView.Item1.DestroyUI();
        });
    }
}
