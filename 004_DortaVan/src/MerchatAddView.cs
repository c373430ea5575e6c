/*
 * Lets a manager look up a user by a typed ID and hand them to MerchatAddSureView as either a free
 * add or a paid add. On display it requests the remaining free spots, which set the first button's
 * sprite and the usage text. Each add button checks the input and confirms the user exists. It
 * then opens the confirmation with a type flag, the typed ID and the fetched name.
 */
using System;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class MerchatAddView : IUIDisplayLife
{
	#region Property

	AutoMerchatAddView view;

	#endregion

	#region override

	private int _freeNum;
	private int freeNum
	{
		get { return _freeNum; }
		// The setter changes the button sprite, so it must not be assigned before OnDisplay has
		// set view.
		set
		{
			view.hdm_AddBtn1_Button.image.sprite =
				HDMAssetsLoad.LoadAssets<Sprite>(value <= 0 ? "becurrent_other_btn1_007@3xSet.png" : "button_bg.png");
			_freeNum = value;
		}
	}
	public override void OnDisplay()
	{
		view = UIAssets.Hdm_MerchatAddView.Item2;

		view.hdm_CancelButton_Button.onClick.AddListener(() =>
		{
			UIAssets.Hdm_MerchatAddView.Item1.CloseAE(() =>
			{
				UIAssets.Hdm_MerchatAddView.Item1.DestroyUI();
			});
		});
		view.hdm_AddBtn1_Button.onClick.AddListener(() =>
		{
			// _freeNum starts at 0, so this button refuses to act until the free-spot reply has
			// arrived.
			if (freeNum<=0)
			{
				ToolFunc.ShowSmartTip("免费次数用完");
				return;
			}
			
			if (String.IsNullOrEmpty(view.hdm_InputField_InputField.text))
			{
				ToolFunc.ShowSmartTip("请输入ID");
				return;
			}

			HttpInformationManager.OnGetRequest<GetOtherUserInfo>($"/user/getUserInfoByUserId?userId={view.hdm_InputField_InputField.text}",
				(data) =>
				{
					GetOtherUserInfo msg = (GetOtherUserInfo) data;
					if (msg.code != 200)
					{
						ToolFunc.ShowSmartTip("用户不存在");
						return;
					}
					// The ID is read from the input field again when the reply arrives, so text
					// edited during the wait is what gets passed on.
					UIAssets.Hdm_MerchatAddSureView.Item1.ShowUI(0,view.hdm_InputField_InputField.text,msg.data.name);
				});
		});
		view.hdm_AddBtn2_Button.onClick.AddListener(() =>
		{
			if (String.IsNullOrEmpty(view.hdm_InputField_InputField.text))
			{
				ToolFunc.ShowSmartTip("请输入ID");
				return;
			}

			HttpInformationManager.OnGetRequest<GetOtherUserInfo>($"/user/getUserInfoByUserId?userId={view.hdm_InputField_InputField.text}",
				(data) =>
				{
					GetOtherUserInfo msg = (GetOtherUserInfo) data;
					if (msg.code != 200)
					{
						ToolFunc.ShowSmartTip("用户不存在");
						return;
					}
					UIAssets.Hdm_MerchatAddSureView.Item1.ShowUI(1,view.hdm_InputField_InputField.text,msg.data.name);
				});
		});
		HttpInformationManager.OnGetRequest<GeneralDataMsg>($"/firm/remainingFreeSpots", (data) =>
		{
			GeneralDataMsg msg = (GeneralDataMsg)data;
			if (msg.code != 200)
			{
				ToolFunc.ShowSmartTip(msg.msg);
				return;
			}
			freeNum = (int)msg.data;
			// msg.msg is parsed as the total number of free spots and data as the remaining count.
			// For a total of "3" with 1 remaining, the text shows 2/3, the used count over the
			// total.
			view.hdm_Des_Text.text = $"免费{int.Parse(msg.msg)-freeNum}/{msg.msg}";
		});
		
	}
	
	public override void OnCloseAE(Action action = null)
	{
		this.transform.GetComponent<Animator>().Play("PopupFadeIn");
		ToolFunc.DelayFunc(0.25f, () => { action(); });
	}
	#endregion
}
