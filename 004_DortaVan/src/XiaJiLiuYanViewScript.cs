/*
 * Lets the user edit a personal message of at most 50 characters. A live counter updates on each
 * edit. Sure posts the text as ChangeUserInfo. On code 200 it stores the text in
 * UserData.userData.personalMessage and closes the panel with its animation. Longer text is
 * rejected on this side with a tip.
 */
using UnityEngine;
using UnityEngine.UI;
using DortaVan.UIFrame;

public class XiaJiLiuYanViewScript : IUIDisplayLife
{
    private AutoXiaJiLiuYanView view;

    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => {
            action();
        });
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_XiaJiLiuYanView.Item2;
        view.hdm_PersonMessageField_InputField.onValueChanged.AddListener(PersonMessageFieldEvent);
        view.hdm_BackButton_Button.onClick.AddListener(()=> {
            UIAssets.Hdm_XiaJiLiuYanView.Item1.CloseAE(() =>
            {
                UIAssets.Hdm_XiaJiLiuYanView.Item1.DestroyUI();
            });
        });
        view.hdm_SureButton_Button.onClick.AddListener(() => {
            // A message of exactly 50 characters is allowed; 51 is rejected before any request is
            // sent.
            if(view.hdm_PersonMessageField_InputField.text.Length > 50)
            {
                ToolFunc.ShowSmartTip("留言过长");
                return;
            }
            HttpInformationManager.OnPostRequest<MessageProtocol.Receive.GeneralMsg>(MsgEnum.ChangeUserInfo, new MessageProtocol.Send.UserData { personalMessage = view.hdm_PersonMessageField_InputField.text }, (result) =>
            {
                var msg = (MessageProtocol.Receive.GeneralMsg)result;
                ToolFunc.ShowSmartTip(msg.msg);
                if (msg.code == 200)
                {
                    // Reads the field again when the reply arrives and stores that text as the
                    // local personal message.
                    UserData.userData.personalMessage = view.hdm_PersonMessageField_InputField.text;
                    UIAssets.Hdm_XiaJiLiuYanView.Item1.CloseAE(() =>
                    {
                        UIAssets.Hdm_XiaJiLiuYanView.Item1.DestroyUI();
                    });
                }
            });
        });

        
    }

    private void PersonMessageFieldEvent(string value)
    {
        // For example, 12 characters shows "（12/50）". The limit here matches the 50 checked before
        // sending.
        view.hdm_FontNumText_Text.text = $"（{value.Length}/50）";
    }
}
