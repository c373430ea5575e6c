/*
 * Confirm screen for a gold-ingot transfer. It reads the recipient id, the amount and the message
 * from the transfer screen, which is still open, and shows the recipient's name, the fee and the
 * total. It then posts the transfer. A successful reply closes both transfer screens and refreshes
 * the gold view. A two-second cooldown, set in SureButtonEvent and run down in Update, blocks
 * repeat submits.
 */
using DortaVan;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;

/// <summary>
/// Request body for the transfer post. SureButtonEvent fills only forUserId, transferCount and
/// message.
/// </summary>
public class PayOutInfo
{
    public int categoryId;
    public int forUserId;
    public string payPassword;
    public int transferCount;  //交易数量
    public string deviceId;
    public string message;   //给对方留言

}
public class TransferGiveAwaySureViewScript : IUIDisplayLife
{
    AutoTransferGiveAwaySureView view;
    int id;
    int num;
    /// <summary>
    /// Seconds left before another submit is accepted. Zero or less means submitting is allowed.
    /// </summary>
    float clickTime = 0;

    public override void OnCloseAE(System.Action action = null)
    {
        transform.GetComponent<Animator>().Play("PopupFadeIn");
        ToolFunc.DelayFunc(0.25f, () => action(),0);
    }

    public override void OnDisplay()
    {
        view = UIAssets.Hdm_TransferGiveAwaySureView.Item2;
        view.hdm_BackButton_Button.onClick.AddListener(BackButtonEvent);
        view.hdm_SureButton_Button.onClick.AddListener(SureButtonEvent);
        InitUI();
    }

    private void InitUI()
    {
        // The previous screen lets through only fields that int.Parse reads.
        id = int.Parse(UIAssets.Hdm_TransferGiveAwayView.Item2.hdm_IdInputField_InputField.text);
        view.hdm_UserIdText_Text.text = id.ToString() ;
        // The name is filled in only after the user info for this id has been loaded into
        // GameGeneralData.OtherUserInfo.
        ToolFunc.GetOtherUserInfoById(id, () => 
        {
            view.hdm_UserNameText_Text.text = GameGeneralData.OtherUserInfo[id].name;
        });
        num = int.Parse(UIAssets.Hdm_TransferGiveAwayView.Item2.hdm_NumInputField_InputField.text);
        view.hdm_NumText_Text.text = UIAssets.Hdm_TransferGiveAwayView.Item2.hdm_NumInputField_InputField.text;

        // Guild levels 0 to 2 pay no fee, and every other level pays 8% on top. Example: an amount
        // of 100 gives a fee of 8 and a total of 108.
        if (UserData.userData.guildLevel == 0 || UserData.userData.guildLevel == 1 || UserData.userData.guildLevel == 2)
        {
            view.hdm_ShouXuFeiText_Text.text = "0";
            view.hdm_ZongJieText_Text.text = string.Format("共需支付{0}金锭", num);
        }
        else
        {
            view.hdm_ShouXuFeiText_Text.text = (num * 0.08f).ToString();
            view.hdm_ZongJieText_Text.text = string.Format("加上手续费，共需支付{0}金锭", num + num *0.08f);
        }
    }

    private void SureButtonEvent()
    {
        // Ignores taps during the cooldown, so a double tap sends only one transfer.
        if (clickTime > 0)
        {
            return;
        }
        else
        {
            clickTime = 2;
        }
        PayOutInfo payOutInfo = new PayOutInfo();
        payOutInfo.forUserId = this.id;
        payOutInfo.transferCount = this.num;
        payOutInfo.message = UIAssets.Hdm_TransferGiveAwayView.Item2.hdm_PersonSignField_InputField.text;
        HttpInformationManager.OnPostRequest<GeneralMsg>("/product/transferGoldIngot", payOutInfo, (result) =>
        {
            GeneralMsg item = (GeneralMsg)result;
            ToolFunc.ShowSmartTip(item.msg);
            if (item.code != 200) return;
            // Closes this confirm screen and the entry screen, then asks the gold view to reload
            // its lists and balance.
            BackButtonEvent();
            UIAssets.Hdm_TransferGiveAwayView.Item1.CloseAE(() => UIAssets.Hdm_TransferGiveAwayView.Item1.DestroyUI());
            UIAssets.Hdm_MyGoldNumView.Item1.UpdateUI();
        });
    }

    //提交订单时间冷却
    private void Update()
    {
        if (clickTime > 0)
        {
            clickTime -= Time.deltaTime;
        }
    }


    private void BackButtonEvent()
    {
        UIAssets.Hdm_TransferGiveAwaySureView.Item1.CloseAE(() => UIAssets.Hdm_TransferGiveAwaySureView.Item1.DestroyUI());
    }
}
