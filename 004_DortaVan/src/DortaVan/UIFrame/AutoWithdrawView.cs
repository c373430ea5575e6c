/*
 * Binds seven UI references for a withdraw screen, including a balance Text and separate exchange
 * and withdraw ScrollRects. It reads the first component of elements 0 through 6 returned by
 * HDMUI.UI.GetUIComponents().
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoWithdrawView : UIFrameComponent {

		public RectTransform hdm_WithdrawView_RectTransform;
		public Button hdm_Btn_back_Button;
		public Text hdm_Info_balance_Text;
		public ScrollRect hdm_Svc_exchange_ScrollRect;
		public RectTransform hdm_Content_exchange_RectTransform;
		public ScrollRect hdm_Svc_withdraw_ScrollRect;
		public Button hdm_InfoBtn_Button;

		/// <summary>
		/// The list needs at least seven entries, or the indexer throws
		/// ArgumentOutOfRangeException. Each cast throws if the stored object is not the expected
		/// type, so element order must match the field order used here.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_WithdrawView_RectTransform = (RectTransform)componentElements[0].componentList[0];
				hdm_Btn_back_Button = (Button)componentElements[1].componentList[0];
				hdm_Info_balance_Text = (Text)componentElements[2].componentList[0];
				hdm_Svc_exchange_ScrollRect = (ScrollRect)componentElements[3].componentList[0];
				hdm_Content_exchange_RectTransform = (RectTransform)componentElements[4].componentList[0];
				hdm_Svc_withdraw_ScrollRect = (ScrollRect)componentElements[5].componentList[0];
				hdm_InfoBtn_Button = (Button)componentElements[6].componentList[0];
			}
		}
	}
}
