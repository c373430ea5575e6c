/*AutoSelectRegionView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoSelectRegionView : UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public Button hdm_SureBtn_Button;
        public RectTransform hdm_Down_RectTransform;
        public ScrollRect hdm_ProvincesScrollView_ScrollRect;
        public ScrollRect hdm_CityScrollView_ScrollRect;
        public ScrollRect hdm_CountyScrollView_ScrollRect;
        public Text hdm_TextCeil_Text;
		

		/// <summary>
		/// Maps entries 0 to 6 of the shared component list onto the fields, using the first
		/// component of each. A null list changes nothing, and a short list throws after the
		/// earlier fields are set.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_BackBtn_Button = (Button)elements[0].componentList[0];
                    hdm_SureBtn_Button = (Button)elements[1].componentList[0];
                    hdm_Down_RectTransform = (RectTransform)elements[2].componentList[0];
                    // The three ScrollRects at entries 3, 4 and 5 share one type. Putting them out
                    // of order in the list would not throw; it would, for example, put the city
                    // list in the provinces field.
                    hdm_ProvincesScrollView_ScrollRect = (ScrollRect)elements[3].componentList[0];
                    hdm_CityScrollView_ScrollRect = (ScrollRect)elements[4].componentList[0];
                    hdm_CountyScrollView_ScrollRect = (ScrollRect)elements[5].componentList[0];
                    hdm_TextCeil_Text = (Text)elements[6].componentList[0];
            }
        }
    }
}
