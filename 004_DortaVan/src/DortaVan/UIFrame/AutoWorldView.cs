/*
 * Binds a single RectTransform, the root of a world view, from the first component of element 0,
 * and only when HDMUI.UI.GetUIComponents() returns a non-null list.
 */
using DortaVan;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Newtonsoft.Json;
using UnityEngine;

namespace DortaVan.UIFrame {
    public class AutoWorldView : UIFrameComponent {

		public RectTransform hdm_WorldView_RectTransform;
		public virtual void SetComponents() {
			List<UIComponentElement> componentElements = HDMUI.UI.GetUIComponents();
			if (componentElements != null) hdm_WorldView_RectTransform = (RectTransform)componentElements[0].componentList[0];
		}
	}
}
