/*
 * Share card view: on display it fills the invitation code (the user's id), the name and the head
 * image from UserData.userData, which must be set, and the save button writes the card background
 * image to the gallery through a coroutine.
 */
using DortaVan.UIFrame;
using MessageProtocol;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class ShareViewScript : IUIDisplayLife
{
    public override void OnDisplay()
    {
        //返回按钮
        UIAssets.Hdm_ShareView.Item2.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        UIAssets.Hdm_ShareView.Item2.hdm_SaveButton_Button.onClick.AddListener(SaveButtonEvent);
        InitUI();
    }

    void SaveButtonEvent()
    {
        StartCoroutine(ToolFunc.SaveUIToGallery(UIAssets.Hdm_ShareView.Item2.hdm_BgImage_Image));
    }

    void BackButtonEvent()
    {
        UIAssets.Hdm_ShareView.Item1.DestroyUI();
    }

    void InitUI()
    {
        UIAssets.Hdm_ShareView.Item2.hdm_InvitationCodeText_Text.text = UserData.userData.userId.ToString();
        UIAssets.Hdm_ShareView.Item2.hdm_InvitationNameText_Text.text = UserData.userData.name;
        // The head image loads asynchronously through a coroutine with a cache keyed by userId.
        StartCoroutine(ToolFunc.GetTexFromUnityWebRequestHaveCache(UserData.userData.userId, UIAssets.Hdm_ShareView.Item2.hdm_HeadImage_Image, UserData.userData.headImg));
    }
}
