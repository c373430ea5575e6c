/*
 * Binds five UI references from three elements: a back Button at element 0, and at elements 1 and
 * 2 a Button in componentList[0] paired with a RectTransform in componentList[1].
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoYSSZView : UIFrameComponent {

		public Button hdm_BackButton_Button;
		public Button hdm_WDYQRToggle_Button;
		public RectTransform hdm_WDYQRToggle_RectTransform;
		public Button hdm_WDHYToggle_Button;
		public RectTransform hdm_WDHYToggle_RectTransform;

		/// <summary>
		/// The WDYQRToggle and WDHYToggle fields hold Buttons rather than Toggle components, so a
		/// Toggle stored in those slots would fail the cast.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_BackButton_Button = (Button)componentElements[0].componentList[0];
				hdm_WDYQRToggle_Button = (Button)componentElements[1].componentList[0];
				hdm_WDYQRToggle_RectTransform = (RectTransform)componentElements[1].componentList[1];
				hdm_WDHYToggle_Button = (Button)componentElements[2].componentList[0];
				hdm_WDHYToggle_RectTransform = (RectTransform)componentElements[2].componentList[1];
			}
		}
	}
}
