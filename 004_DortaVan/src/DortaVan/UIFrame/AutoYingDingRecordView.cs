/*
 * Binds a back Button from element 0 and a ScrollRect from element 1 of the list returned by
 * HDMUI.UI.GetUIComponents(), and assigns neither when that list is null.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoYingDingRecordView : UIFrameComponent {

		public Button hdm_BackButton_Button;
		public ScrollRect hdm_ScrollView_ScrollRect;

		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) {
				hdm_BackButton_Button = (Button)componentElements[0].componentList[0];
				hdm_ScrollView_ScrollRect = (ScrollRect)componentElements[1].componentList[0];
			}
		}
	}
}
