/*AutoRecordPanel*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoRecordPanel : UIFrameComponent
    {
        public RectTransform hdm_RecordPanel_RectTransform;
        public Button hdm_BackBtn_Button;
        public RectTransform hdm_Content_RectTransform;
        public ScrollRect hdm_ScrollView_ScrollRect;
		

		/// <summary>
		/// Assigns entries 0 to 3 of the shared component list to the four fields, taking each
		/// entry's first component. The casts throw InvalidCastException if an entry's first
		/// component is of another type, and a null list skips every assignment.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_RecordPanel_RectTransform = (RectTransform)elements[0].componentList[0];
                    hdm_BackBtn_Button = (Button)elements[1].componentList[0];
                    hdm_Content_RectTransform = (RectTransform)elements[2].componentList[0];
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[3].componentList[0];
            }
        }
    }
}
