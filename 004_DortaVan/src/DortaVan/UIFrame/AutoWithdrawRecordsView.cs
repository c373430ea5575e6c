/*
 * Holds typed references to five pieces of a withdraw-records screen: a root RectTransform, back
 * and mask Buttons, an Animator and a ScrollRect. SetComponents fills them from the element list
 * in slot order.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoWithdrawRecordsView : UIFrameComponent {

		public RectTransform hdm_WithdrawRecordsView_RectTransform;
		public Button hdm_Btn_back_Button;
		public Animator hdm_Panel_Animator;
		public Button hdm_Mask_Button;
		public ScrollRect hdm_Svc_ScrollRect;

		/// <summary>
		/// Element i of the returned list feeds one field, and a null list leaves every field as it
		/// was.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_WithdrawRecordsView_RectTransform = (RectTransform)componentElements[0].componentList[0];
				hdm_Btn_back_Button = (Button)componentElements[1].componentList[0];
				hdm_Panel_Animator = (Animator)componentElements[2].componentList[0];
				hdm_Mask_Button = (Button)componentElements[3].componentList[0];
				hdm_Svc_ScrollRect = (ScrollRect)componentElements[4].componentList[0];
			}
		}
	}
}
