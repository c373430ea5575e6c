/*
 * Shows a static popup whose only wired button closes it.
 */
using System;
using DG.Tweening;
using DortaVan.UIFrame;
using MessageProtocol.Receive;
using UnityEngine;
using UnityEngine.UI;

public class MerchatDesView : IUIDisplayLife
{
	#region Property

	private AutoMerchatDesView view;

	#endregion


	public override void OnDisplay()
	{
		view = UIAssets.Hdm_MerchatDesView.Item2;

		view.hdm_CancelButton_Button.onClick.AddListener(() =>
		{
			UIAssets.Hdm_MerchatDesView.Item1.CloseAE(() =>
			{
				UIAssets.Hdm_MerchatDesView.Item1.DestroyUI();
			});
		});
	}

	public override void OnCloseAE(Action action = null)
	{
		// The callback runs 0.25 seconds after the animation starts, so the popup is destroyed
		// after the animation has had time to play.
		this.transform.GetComponent<Animator>().Play("PopupFadeIn");
		ToolFunc.DelayFunc(0.25f, () => { action(); });
	}
}
