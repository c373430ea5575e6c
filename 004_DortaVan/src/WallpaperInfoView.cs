/*
 * Lists wallpapers filtered to favourites (id 0) or save history (id 1), showing each content
 * child whose flag at the same index is 1. OnInitData binds every child button to open the big
 * view with that child's index, then OnUpdate applies the filter. The big view calls UpdateUI
 * after a favourite change, which reapplies the filter.
 */
using UnityEngine.UI;
using DortaVan;
using DortaVan.Hotfix;
using DortaVan.UIFrame;

public class WallpaperInfoView : IUIDisplayLife
{
    AutoWallpaperInfoView view;
    int id;
    public override void OnInitData(params object[] initData)
    {
        if (initData == null || initData.Length == 0) return;
        id = (int)initData[0];
        view = UIAssets.Hdm_WallpaperInfoView.Item2;
        view.hdm_CloseBtn_Button.onClick.AddListener(() => UIAssets.Hdm_WallpaperInfoView.Item1.DestroyUI());
        for (int i = 0; i < view.hdm_ScrollView_ScrollRect.content.childCount; i++)
        {
            // Copies the index so each listener keeps its own value instead of sharing the loop
            // variable.
            int cur = i;
            // Removing old listeners first keeps a repeated init from stacking several handlers on
            // one button.
            view.hdm_ScrollView_ScrollRect.content.GetChild(i).GetComponent<Button>().onClick.RemoveAllListeners();
            view.hdm_ScrollView_ScrollRect.content.GetChild(i).GetComponent<Button>().onClick.AddListener(() => UIAssets.Hdm_WallpaperBigView.Item1.ShowUI(cur));
        }
        OnUpdate();
    }


    public override void OnUpdate(params object[] updateData)
    {
        if (id == 0)
        {
            //我的收藏
            view.hdm_Title_Text.text = "我的收藏";
            // Child i is matched to flag i, so the content needs at least as many children as the
            // flag array has entries.
            for (int i = 0; i < GameGeneralData.wallpaperCollectInfo.Length; i++)
            {
                view.hdm_ScrollView_ScrollRect.content.GetChild(i).gameObject.SetActive(GameGeneralData.wallpaperCollectInfo[i] == 1);
            }
        }
        else if (id == 1)
        {
            //下载历史
            view.hdm_Title_Text.text = "下载历史";
            for (int i = 0; i < GameGeneralData.wallpaperSaveInfo.Length; i++)
            {
                view.hdm_ScrollView_ScrollRect.content.GetChild(i).gameObject.SetActive(GameGeneralData.wallpaperSaveInfo[i] == 1);
            }
        } 
    }

    public override void OnDisplay()
    {
    }
}
