/*
 * Full-size preview of the wallpaper whose index is passed to OnInitData, with close, favourite
 * and save buttons. Favourite toggles wallpaperCollectInfo[id] between 0 and 1, and save stores
 * the image and sets wallpaperSaveInfo[id]. After each change the whole array is written to
 * PlayerPrefs as comma-joined text. A favourite change also refreshes the wallpaper info list.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperBigView : IUIDisplayLife
{
    AutoWallpaperBigView view;
    /// <summary>
    /// Image file names indexed by wallpaper id. An id must be within this array and within both
    /// GameGeneralData flag arrays.
    /// </summary>
    string[] imageStr = new string[] {"Wallpaper_0.png", "Wallpaper_1.png", "A01.10_full_bg_003@3x.png", "G01_full_bg_001@3x.png", "Wallpaper_2.png", "Wallpaper_3.png", "Wallpaper_4.png", "Wallpaper_5.png", "Wallpaper_6.png", "Wallpaper_7.png",
                                      "Wallpaper_8.png", "Wallpaper_9.png", "Wallpaper_10.png", "Wallpaper_11.png", "Wallpaper_12.png", "Wallpaper_13.png", "Wallpaper_14.png", "Wallpaper_15.png", "Wallpaper_16.png", "Wallpaper_17.png",
                                      "Wallpaper_18.png", "Wallpaper_19.png" };
    int id;
    public override void OnInitData(params object[] initData)
    {
        // With no id passed, nothing is set up and the buttons stay unwired.
        if (initData == null || initData.Length == 0) return;
        id = (int)initData[0];
        view = UIAssets.Hdm_WallpaperBigView.Item2;
        view.hdm_Icon_Image.sprite = VALVIVOAssetsLoad.LoadAssets<Sprite>(imageStr[id]);
        // Yellow marks a favourited wallpaper and white an unfavourited one.
        view.hdm_CollectBtn_Image.color = GameGeneralData.wallpaperCollectInfo[id] == 1 ? Color.yellow : Color.white;
        view.hdm_CloseBtn_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperBigView.Item1.DestroyUI());
        view.hdm_CollectBtn_Button.onClick.AddListener(() => 
        {
            if(GameGeneralData.wallpaperCollectInfo[id] == 1)
            {
                GameGeneralData.wallpaperCollectInfo[id] = 0;
                ToolFunc.ShowSmartTip("取消收藏");
                view.hdm_CollectBtn_Image.color = Color.white;
            }
            else if (GameGeneralData.wallpaperCollectInfo[id] == 0)
            {
                GameGeneralData.wallpaperCollectInfo[id] = 1;
                ToolFunc.ShowSmartTip("收藏成功");
                view.hdm_CollectBtn_Image.color = Color.yellow;
            }
            // Each flag is followed by a comma. Example: flags [1,0,1] are stored as "1,0,1,".
            string s = "";
            for(int i = 0; i < GameGeneralData.wallpaperCollectInfo.Length; i++)
            {
                s = s + GameGeneralData.wallpaperCollectInfo[i].ToString() + ",";
            }
            PlayerPrefs.SetString("WallpaperCollect", s);
            UIAssets.Hdm_WallpaperInfoView.Item1.UpdateUI();
        });
        view.hdm_SaveBtn_Button.onClick.AddListener(() =>
        {
            ToolFunc.SaveImage(view.hdm_Icon_Image);//保存图片
            // Saving only ever sets the flag to 1; nothing here sets it back to 0.
            if(GameGeneralData.wallpaperSaveInfo[id] == 0)
            {
                GameGeneralData.wallpaperSaveInfo[id] = 1;
            }
            string s = "";
            for (int i = 0; i < GameGeneralData.wallpaperSaveInfo.Length; i++)
            {
                s = s + GameGeneralData.wallpaperSaveInfo[i].ToString() + ",";
            }
            PlayerPrefs.SetString("WallpaperSave", s);
        });
    }


    public override void OnDisplay()
    {
    }
}
