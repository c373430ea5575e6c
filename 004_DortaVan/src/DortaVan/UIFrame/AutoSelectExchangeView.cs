/*AutoSelectExchangeView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoSelectExchangeView : UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public ScrollRect hdm_ScrollView_ScrollRect;
		

		/// <summary>
		/// Reads only entries 0 and 1 of the shared component list, using the first component of
		/// each. A null list leaves both fields as they were.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_CancelButton_Button = (Button)elements[0].componentList[0];
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[1].componentList[0];
            }
        }
    }
}
