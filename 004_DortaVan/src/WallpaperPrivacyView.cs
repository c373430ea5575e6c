using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperPrivacyView : IUIDisplayLife
{
    public override void OnDisplay()
    {
        // Closing destroys the screen.
        UIAssets.Valvivo_WallpaperPrivacyView.Item2.valvivo_CloseBtn_Button.onClick.AddListener(() => UIAssets.Valvivo_WallpaperPrivacyView.Item1.DestroyUI());
    }

}
