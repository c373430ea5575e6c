/*
 * Wallpaper menu screen. Its buttons close it, open the info list in save-history mode by passing
 * 1, or open the WallpaperServeView and WallpaperPrivacyView screens.
 */
using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperMyView : IUIDisplayLife
{
    AutoWallpaperMyView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WallpaperMyView.Item2;
        view.hdm_CloseBtn_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperMyView.Item1.DestroyUI());
        view.hdm_LoadHishory_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperInfoView.Item1.ShowUI(1));
        view.hdm_Serve_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperServeView.Item1.ShowUI());
        view.hdm_Privacy_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperPrivacyView.Item1.ShowUI());
    }
}
