/*
 * Wires a close button that destroys this view.
 */
using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperPrivacyView : IUIDisplayLife
{
    public override void OnDisplay()
    {
        UIAssets.Hdm_WallpaperPrivacyView.Item2.hdm_CloseBtn_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperPrivacyView.Item1.DestroyUI());
    }

}
