/*
 * Fills the consent dialog's text, using non-breaking-space indents and blue rich-text titles, and
 * wires its four buttons. Cancel quits the application, the two link buttons open
 * WallpaperServeView and WallpaperPrivacyView, and agreeing records isFirst and closes the dialog.
 */
using UnityEngine;
using DortaVan.UIFrame;
 
public class WallpaperTipView : IUIDisplayLife
{
    private AutoWallpaperTipView view;
    public override void OnDisplay()
    {
        view = UIAssets.Hdm_WallpaperTipView.Item2;
        view.hdm_Des_Text.text = "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0请你务必审慎阅读、充分理解\"用户协议\"和\"隐私政策\"各条款，包括但不限"
            + "于：为了更好的向你提供服务,我们需要收集你的设备标识、操作日志等信息用于分析、优化应用性能。\n"
            + "\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0\u00A0你可阅读<color=blue>《服务条款》</color>和<color=blue>《隐私协议》</color>了解详细信息。如果你同意,请点击下面"
            + "按钮开始接受我们的服务。";
        view.hdm_CancelBtn_Button.onClick.AddListener(() =>
        {
            Application.Quit();
        });
        view.hdm_SureBtn_Button.onClick.AddListener(() =>
        {
            // WallpaperView shows this dialog only while isFirst reads 0, so once this stores 1 it
            // stops appearing.
            PlayerPrefs.SetInt("isFirst", 1);
            UIAssets.Hdm_WallpaperTipView.Item1.DestroyUI();
        });
        view.hdm_Btn1_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WallpaperServeView.Item1.ShowUI();
        });
        view.hdm_Btn2_Button.onClick.AddListener(() =>
        {
            UIAssets.Hdm_WallpaperPrivacyView.Item1.ShowUI();
        });
    }
}
