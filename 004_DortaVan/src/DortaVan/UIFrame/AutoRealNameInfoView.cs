/*AutoRealNameInfoView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoRealNameInfoView : UIFrameComponent
    {
        public RectTransform hdm_BgImage_RectTransform;
        public Text hdm_NameText_Text;
        public Text hdm_IDCardText_Text;
        public Button hdm_BackButton_Button;
		

		/// <summary>
		/// Takes entries 0 to 3 of the shared component list in field order, using the first
		/// component of each. A null list leaves the fields as they were, and fewer than four
		/// entries throws after the earlier fields are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_BgImage_RectTransform = (RectTransform)elements[0].componentList[0];
                    hdm_NameText_Text = (Text)elements[1].componentList[0];
                    hdm_IDCardText_Text = (Text)elements[2].componentList[0];
                    hdm_BackButton_Button = (Button)elements[3].componentList[0];
            }
        }
    }
}
