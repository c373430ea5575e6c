/*
 * Shows another user's profile for the int user ID passed as init data. It fetches the user info,
 * loads the head image in a coroutine and fills in the ID, name, WX and QQ numbers and signature.
 * Tapping the ID, WX or QQ row copies that value. The set button opens the SJXX info view.
 */
using System;
using DG.Tweening;
using DortaVan.Hotfix;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

public class MerchatInfoView : IUIDisplayLife
{
	#region Property

	 AutoMerchatInfoView view;

	#endregion

	#region override

	public override void OnInitData(params object[] initData)
	{
		if (initData != null && initData.Length > 0)
		{
			int id = (int) initData[0];
			view = UIAssets.Hdm_MerchatInfoView.Item2;

			view.hdm_CancelButton_Button.onClick.AddListener(() =>
			{
				UIAssets.Hdm_MerchatInfoView.Item1.CloseAE(() =>
				{
					UIAssets.Hdm_MerchatInfoView.Item1.DestroyUI();
				});
			});
			view.hdm_SetBtn_Button.onClick.AddListener(() =>
			{
				UIAssets.Hdm_SJXXInfoView.Item1.ShowUI();
			});
			// The lookup runs only when init data is present; without it, none of the buttons get
			// listeners.
			HttpInformationManager.OnGetRequest<GetOtherUserInfo>($"/user/getUserInfoByUserId?userId={id}",
				(data) =>
				{
					GetOtherUserInfo info = (GetOtherUserInfo) data;
					if (info.code != 200)
					{
						ToolFunc.ShowSmartTip(info.msg);
						return;
					}

					StartCoroutine(ToolFunc.GetTexFromUnityWebRequest(view.hdm_Icon_Image, info.data.heardImg));
					view.hdm_ID_Text.text = $"ID:{info.data.userId}";
					view.hdm_Name_Text.text = info.data.name;
					view.hdm_WXNum_Text.text = info.data.wxNumber;
					view.hdm_QQNum_Text.text = info.data.qqNumber;
					view.hdm_Tip_Text.text = info.data.personalizedSignature;
					// The copy listeners are added inside the reply callback, so this code gives
					// those rows an action only after a successful lookup.
					view.hdm_InfoBg_Button.onClick.AddListener(() =>
					{
						ToolFunc.CopyStr(info.data.userId.ToString());
					});
					view.hdm_WXBg_Button.onClick.AddListener(() =>
					{
						ToolFunc.CopyStr(info.data.wxNumber);
					});
					view.hdm_QQBg_Button.onClick.AddListener(() =>
					{
						ToolFunc.CopyStr(info.data.qqNumber);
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
