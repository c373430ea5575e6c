/*
 * Sets up the wallpaper screen each time it is displayed. Its buttons open panels and views, and
 * each item in the scroll content opens the big view at its own child index. Saved collect and
 * save flags are loaded from PlayerPrefs into GameGeneralData, and the consent dialog is shown
 * until it is accepted.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;
 
public class WallpaperView : IUIDisplayLife
{
    private AutoWallpaperView view;
    public override void OnDisplay()  
    {
        view = UIAssets.Hdm_WallpaperView.Item2;
        view.hdm_ListBtn_Button.onClick.AddListener(() =>
        {
            view.hdm_ListBg_RectTransform.gameObject.SetActive(true);
        });
        view.hdm_MyBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WallpaperMyView.Item1.ShowUI();
        });
        view.hdm_MyCollectBtn_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WallpaperInfoView.Item1.ShowUI(0);
            view.hdm_ListBg_RectTransform.gameObject.SetActive(false);
        });

        for (int i = 0; i < view.hdm_ScrollView_ScrollRect.content.childCount; i++)
        {
            // Each handler needs its own copy of i; capturing the loop variable would leave every
            // handler with the final value. Clearing the listeners first stops repeat displays
            // from stacking handlers.
            int index = i;
            view.hdm_ScrollView_ScrollRect.content.GetChild(index).GetComponent<Button>().onClick.RemoveAllListeners();
            view.hdm_ScrollView_ScrollRect.content.GetChild(index).GetComponent<Button>().onClick.AddListener(() =>
            {
                UIAssets.Hdm_WallpaperBigView.Item1.ShowUI(index);
            });
        }

        string str = PlayerPrefs.GetString("WallpaperCollect");
        if (!str.Equals(""))
        {
            string[] arr = str.Split(',');
            // The saved text is comma-separated ints, so "1,0,1" fills 1, 0, 1. It needs at least
            // as many entries as the array, and any extra entries are ignored.
            for (int i = 0; i < GameGeneralData.wallpaperCollectInfo.Length; i++)
            {
                GameGeneralData.wallpaperCollectInfo[i] = int.Parse(arr[i]);
            }
        }

        str = PlayerPrefs.GetString("WallpaperSave");
        if (!str.Equals(""))
        {
            string[] arr = str.Split(',');
            for (int i = 0; i < GameGeneralData.wallpaperSaveInfo.Length; i++)
            {
                GameGeneralData.wallpaperSaveInfo[i] = int.Parse(arr[i]); 
            }
        }
        // GetInt returns 0 for a missing key, so the dialog appears until its agree button stores
        // 1.
        if (PlayerPrefs.GetInt("isFirst") == 0)
        {
            UIAssets.Hdm_WallpaperTipView.Item1.ShowUI();
        }
    }
}
