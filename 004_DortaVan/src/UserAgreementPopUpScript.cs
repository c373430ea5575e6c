/*
 * Shows the user agreement pop-up. Its back button plays PopupFadeIn, and 0.25 s later the action
 * passed to OnCloseAE destroys the pop-up.
 */
using DortaVan.UIFrame;
using UnityEngine;

public class UserAgreementPopUpScript : IUIDisplayLife
{
    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () =>
        {
            action.Invoke();
        });
    }

    public override void OnDisplay()
    {
        // The view comes from UIAssets at display time; no reference to it is kept.
        UIAssets.Hdm_UserAgreementPopUp.Item2.hdm_BackButton_Button.onClick.AddListener(CancelButtonEvent);
    }

    private void CancelButtonEvent()
    {
        UIAssets.Hdm_UserAgreementPopUp.Item1.CloseAE(() =>
        {
            UIAssets.Hdm_UserAgreementPopUp.Item1.DestroyUI();
        });
    }
}
