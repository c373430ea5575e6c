/*
 * Runs the popup for creating a firm. On display it wires the cancel and confirm buttons and
 * requests the firm rate for the price text. It then asks for backpack data, so that OnMessage can
 * fill in the held amount. Confirming sends the create request. On success it stores the new guild
 * fields on the cached user, refreshes both merchant views and destroys the popup.
 */
using System;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using Random = UnityEngine.Random;

public class BecomeMerchatView : IUIDisplayLife
{

	#region Property
	AutoBecomeMerchatView view;


	#endregion

	#region override
	MessageProtocol.Receive.GetBusinessRateData rateData;
	public override void OnDisplay()
	{
		view = UIAssets.Hdm_BecomeMerchatView.Item2;

		view.hdm_CancelButton_Button.onClick.AddListener(() =>
		{
			UIAssets.Hdm_BecomeMerchatView.Item1.CloseAE(()=>
			{
				UIAssets.Hdm_BecomeMerchatView.Item1.DestroyUI();
			});
		});
		view.hdm_SureBtn_Button.onClick.AddListener(() =>
		{
			// The firm name is the user's name with a fixed suffix appended.
			HttpInformationManager.OnGetRequest<GeneralDataMsg>($"/firm/createFirm?guildName={UserData.userData.name + "的商号"}", (data) =>
			{
				GeneralDataMsg msg = (GeneralDataMsg) data;
				if (msg.code != 200)
				{
					ToolFunc.ShowSmartTip(msg.msg);
					return;
				}
				ToolFunc.ShowSmartTip("成为大掌柜成功");
				// MerchatManageView treats guildLevel 0 as its managing layout, so the refresh
				// below shows the member list with cancel buttons.
				UserData.userData.guildId = (int) msg.data;
				UserData.userData.guildLevel = 0;
				MessageSend.SendBackPackData(-1);
				UIAssets.Hdm_MerchatView.Item1.UpdateUI();
				UIAssets.Hdm_MerchatManageView.Item1.UpdateUI();
				UIAssets.Hdm_BecomeMerchatView.Item1.DestroyUI();
			});
		});
		
		HttpInformationManager.OnGetRequest<GetBusinessRateMsg>("/firm/getFirmRate", (data) =>
		{
			GetBusinessRateMsg msg = (GetBusinessRateMsg) data;
			rateData = msg.data;
			view.hdm_Price_Text.text = $"质押:{rateData.topBusinessRate}";
			view.hdm_Des_Text.text = $"剩余金锭0个，成为需支付{rateData.topBusinessRate}个";
			// The backpack reply comes back through OnMessage, which replaces the zero count
			// written just above.
			MessageSend.SendBackPackData(-1);
		});
	}

	public override void OnMessage(UIFrameMessageStruct message)
	{
		if (message.uiMessageID == MsgEnum.GetBackPackData)
		{
			GetBackPackData getData = message.ReadToJson<GetBackPackData>();
			if (getData.code == 200)
			{
				for (int i = 0; i < getData.data.Length; i++)
				{
					if (getData.data[i].type == 1)
					{
						// Only entries of type 1 change the text; if several match, the last one
						// processed wins.
						view.hdm_Des_Text.text = $"剩余金锭{getData.data[i].popularity}个，成为需支付{rateData.topBusinessRate}个";
					}
				}
			}
		}
	}

	public override void OnCloseAE(Action action = null)
	{
		this.transform.GetComponent<Animator>().Play("PopupFadeIn");
		ToolFunc.DelayFunc(0.25f, () => { action(); });
	}
	#endregion
}
