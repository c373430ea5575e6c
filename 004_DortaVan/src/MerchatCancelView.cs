/*
 * Confirms removing a member from the firm. The init data supplies the member's int ID and name,
 * and the name goes into the prompt. Confirming sends the kick-out request; on success it
 * refreshes the manage view and destroys the popup. The close and cancel buttons both animate the
 * popup out.
 */
using System;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class MerchatCancelView : IUIDisplayLife
{
	#region Property

	AutoMerchatCancelView view;

	#endregion

	#region override

	private int id;
	private string userName;
	public override void OnInitData(params object[] initData)
	{
		if (initData!=null&&initData.Length>0)
		{
			id = (int) initData[0];
			userName = (string) initData[1];

			view = UIAssets.Hdm_MerchatCancelView.Item2;

			view.hdm_Des_Text.text = $"确认取消“{userName}”的小掌柜身份吗？";

			view.hdm_CloseBtn_Button.onClick.AddListener(CloseView);
			view.hdm_CancelBtn_Button.onClick.AddListener(CloseView);
			view.hdm_SureBtn_Button.onClick.AddListener(() =>
			{
				// The server message is shown for both outcomes; on failure the popup stays open.
				HttpInformationManager.OnGetRequest<GeneralMsg>($"/firm/kickOut?kickOutUserId={id}", (result) =>
				{
					GeneralMsg msg = (GeneralMsg) result;
					ToolFunc.ShowSmartTip(msg.msg);
					if (msg.code != 200)
					{
						return;
					}
					UIAssets.Hdm_MerchatManageView.Item1.UpdateUI();
					UIAssets.Hdm_MerchatCancelView.Item1.DestroyUI();
				});
			});
		}
	}

	public override void OnDisplay()
	{
	}

	void CloseView()
	{
		UIAssets.Hdm_MerchatCancelView.Item1.CloseAE(() => { UIAssets.Hdm_MerchatCancelView.Item1.DestroyUI(); });
	}
	public override void OnCloseAE(Action action = null)
	{
		this.transform.GetComponent<Animator>().Play("PopupFadeIn");
		ToolFunc.DelayFunc(0.25f, () => { action(); });
	}
	#endregion
}
