/*
 * Binds four controls for a message-entry view from the first component of elements 0 to 3 of the
 * list returned by HDMUI.UI.GetUIComponents(): a BackButton, an InputField, a FontNumText Text and
 * a SureButton.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoXiaJiLiuYanView : UIFrameComponent {

		public Button hdm_BackButton_Button;
		public InputField hdm_PersonMessageField_InputField;
		public Text hdm_FontNumText_Text;
		public Button hdm_SureButton_Button;

		/// <summary>
		/// A null list leaves all four fields unchanged, and a list with fewer than four entries
		/// throws.
		/// </summary>
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_BackButton_Button = (Button)componentElements[0].componentList[0];
				hdm_PersonMessageField_InputField = (InputField)componentElements[1].componentList[0];
				hdm_FontNumText_Text = (Text)componentElements[2].componentList[0];
				hdm_SureButton_Button = (Button)componentElements[3].componentList[0];
			}
		}
	}
}
