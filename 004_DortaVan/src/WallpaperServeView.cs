using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperServeView : IUIDisplayLife
{
    public override void OnDisplay()
    {
        // Closing destroys the screen.
        UIAssets.Valvivo_WallpaperServeView.Item2.valvivo_CloseBtn_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperServeView.Item1.DestroyUI());
    }
}
