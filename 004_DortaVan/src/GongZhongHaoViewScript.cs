/*
 * Popup with a single back button that closes it through OnCloseAE and destroys it once the 0.25 s
 * delay has passed.
 */
using DG.Tweening;
using DortaVan.UIFrame;
using UnityEngine.UI;
using YooAsset;
using DrateNia.Audio;
using System;
using TMPro;
using UnityEngine.Audio;
using UnityEngine.Events;
using UObject = UnityEngine.Object;
using UnityEngine;


/// <summary>
/// 公众号界面
/// </summary>
public class GongZhongHaoViewScript: IUIDisplayLife
{

      private AutoGongZhongHaoView view; 
    public override void OnCloseAE(Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => { action(); });
    }
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_GongZhongHaoView.Item2;
        //注册点击事件
        view.hdm_BackButton_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_GongZhongHaoView.Item1.CloseAE(() => { UIAssets.Hdm_GongZhongHaoView.Item1.DestroyUI(); });
        });
    }
    
}
