using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperMyView : IUIDisplayLife
{
    AutoWallpaperMyView view;
    public override void OnDisplay()
    {
        view = UIAssets.Valvivo_WallpaperMyView.Item2;
        view.valvivo_CloseBtn_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperMyView.Item1.DestroyUI());
        // Passing 1 opens the list screen in download-history mode.
        view.valvivo_LoadHishory_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperInfoView.Item1.ShowUI(1));
        view.valvivo_Serve_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperServeView.Item1.ShowUI());
        view.valvivo_Privacy_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperPrivacyView.Item1.ShowUI());
    }
}
