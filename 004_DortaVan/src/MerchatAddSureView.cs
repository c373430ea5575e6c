/*
 * Confirms adding a user to the firm, using three init values: a type flag, the target user ID
 * string and the user name. Confirming sends the add request. On success it refreshes the manage
 * view and destroys both this popup and MerchatAddView.
 */
using System;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class MerchatAddSureView : IUIDisplayLife
{
	#region Property

	AutoMerchatAddSureView view;

	#endregion

	#region override

	private int type;
	private string id;
	private string userName;
    public override void OnInitData(params object[] initData)
    {
        if (initData!=null&&initData.Length>0)
        {
	        // initData must hold an int and then two strings, in that order; MerchatAddView passes
	        // 0 from its free button and 1 from its paid one.
	        type = (int) initData[0];
            id = (string) initData[1];
            userName = (string) initData[2];

            view = UIAssets.Hdm_MerchatAddSureView.Item2;
			// Type 1 shows a cost of 10800 and sends isFree=0; any other type shows 0 and sends
			// isFree=1.
			view.hdm_Cost_Text.text = type == 1 ? "10800" : "0";
			view.hdm_ID_Text.text = id.ToString();
			view.hdm_Name_Text.text = userName;

			view.hdm_CancelButton_Button.onClick.AddListener(() =>
			{
				UIAssets.Hdm_MerchatAddSureView.Item1.CloseAE(() =>
				{
					UIAssets.Hdm_MerchatAddSureView.Item1.DestroyUI();
				});
			});
			view.hdm_SureBtn_Button.onClick.AddListener(()=>{
				HttpInformationManager.OnGetRequest<GeneralMsg>($"/firm/add?inviteUserId={id}&isFree={(type == 1 ? 0 : 1)}", (result) =>
				{
					GeneralMsg msg = (GeneralMsg) result;
					// The server message is shown for both outcomes; on failure the popup stays
					// open.
					ToolFunc.ShowSmartTip(msg.msg);
					if (msg.code != 200)
					{
						return;
					}
					UIAssets.Hdm_MerchatManageView.Item1.UpdateUI();
					
					UIAssets.Hdm_MerchatAddSureView.Item1.DestroyUI();
					UIAssets.Hdm_MerchatAddView.Item1.DestroyUI();
				});
			});
		}
    }

    public override void OnDisplay()
	{
		
	}

	public override void OnCloseAE(Action action = null)
	{
		this.transform.GetComponent<Animator>().Play("PopupFadeIn");
		ToolFunc.DelayFunc(0.25f, () => { action(); });
	}
	#endregion
}
