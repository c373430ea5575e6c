/*
 * Transfer entry screen. It collects a recipient id, an amount and a message of up to 16
 * characters and checks them. It then confirms that the recipient exists and opens the confirm
 * screen, which reads these same input fields. On display it shows the fee label only for guild
 * levels outside 0 to 2. It also asks the server whether this is the first transfer, to choose the
 * amount placeholder.
 */
using DortaVan;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class TransferGiveAwayViewScript : IUIDisplayLife
{
    AutoTransferGiveAwayView view;

    public override void OnCloseAE(System.Action action = null)
    {
        view.hdm_BgImage_Animator.Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action(),0);
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_TransferGiveAwayView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
        view.hdm_PersonSignField_InputField.onValueChanged.AddListener(PersonSignFieldEvent);

        if (UserData.userData.guildLevel == 0 || UserData.userData.guildLevel == 1 || UserData.userData.guildLevel == 2)
        {
            view.hdm_ShouXuFeiText_RectTransform.gameObject.SetActive(false);
        }
        else
        {
            view.hdm_ShouXuFeiText_RectTransform.gameObject.SetActive(true);
        }
        PostGetIsFirstTransFer();
    }
    /// <summary>
    /// 是否首次转账
    /// </summary>
    private void PostGetIsFirstTransFer()
    {
        // A data value of true selects the first-transfer placeholder, and false selects the
        // regular minimum placeholder.
        HttpInformationManager.OnPostRequest<GeneralBoolDataMsg>("/product/isFirstTransfer", null, (result) =>
        {
            var item = result as GeneralBoolDataMsg;
            if (item.data)
            {
                view.hdm_NumInputField_InputField.placeholder.GetComponent<Text>().text = "首次享5金锭起";
            }
            else
            {
                view.hdm_NumInputField_InputField.placeholder.GetComponent<Text>().text = "100金锭起";
            }
        });
    }

    private void SureButtonEvent()
    {
         // TryParse rejects text that is empty, non-numeric or outside the int range.
         if (!int.TryParse(view.hdm_IdInputField_InputField.text, out _))
        {
            ToolFunc.ShowSmartTip("请输入收件人ID");
            return;
        }
        // The confirm screen parses both fields again, so each must hold a whole number in int
        // range.
        if (!int.TryParse(view.hdm_NumInputField_InputField.text, out _))
        {
            ToolFunc.ShowSmartTip("请输入正确数量");
            return;
        }
        // The 16-character limit matches the counter shown by PersonSignFieldEvent.
        if (view.hdm_PersonSignField_InputField.text.Length >16)
        {
            ToolFunc.ShowSmartTip("留言过长");
            return;
        }
        //先查id是否正确
        ToolFunc.GetOtherUserInfoById(int.Parse(view.hdm_IdInputField_InputField.text), () => 
        {
            // The confirm screen opens only from this callback, that is, after the recipient's
            // info has been fetched.
            UIAssets.Hdm_TransferGiveAwaySureView.Item1.ShowUI();
        });
    }


    private void BackButtonEvent()
    {
        UIAssets.Hdm_TransferGiveAwayView.Item1.CloseAE(() => UIAssets.Hdm_TransferGiveAwayView.Item1.DestroyUI());
    }


    private void PersonSignFieldEvent(string value)
    {
        // Live length counter: typing "abc" shows (3/16).
        view.hdm_FontNumText_Text.text = string.Format("（{0}/16）", value.Length);
    }
}
