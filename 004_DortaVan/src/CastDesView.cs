/*
 * A static description popup: OnDisplay only wires the cancel button, which fades the popup out
 * through OnCloseAE and destroys it after the 0.25 s delay.
 */
using System;
using DortaVan.UIFrame;
using UnityEngine;
using UnityEngine.UI;

public class CastDesView : IUIDisplayLife
{
    private DortaVan.UIFrame.AutoCastDesView view;

    public override void OnDisplay()
    {
        view = DortaVan.UIFrame.UIAssets.Hdm_CastDesView.Item2;

        view.hdm_CancelButton_Button.onClick.AddListener(() =>
        {
            
            DortaVan.UIFrame.UIAssets.Hdm_CastDesView.Item1.CloseAE(() =>
                DortaVan.UIFrame.UIAssets.Hdm_CastDesView.Item1.DestroyUI());
        });
    }

    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
}
