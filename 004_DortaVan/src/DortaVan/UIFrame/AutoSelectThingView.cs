/*AutoSelectThingView*/
namespace DortaVan.UIFrame
{
    using UnityEngine;
    using UnityEngine.UI;
    using System.Collections.Generic;
    
    public class AutoSelectThingView : UIFrameComponent
    {
        public Button hdm_CancelButton_Button;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Toggle hdm_Mate_Toggle;
        public Toggle hdm_Chip_Toggle;
        public Toggle hdm_Ind_Toggle;
		

		/// <summary>
		/// Reads entries 0 to 4, taking the first component of each. A null list skips every
		/// assignment.
		/// </summary>
		public virtual void SetComponents()
        {
			List<UIComponentElement> elements = HDMUI.UI.GetUIComponents();
			if (elements != null)
			{
                    hdm_CancelButton_Button = (Button)elements[0].componentList[0];
                    hdm_ScrollView_ScrollRect = (ScrollRect)elements[1].componentList[0];
                    // The three toggles at entries 2 to 4 share a type, so their list order alone
                    // decides which field gets which. A swap there raises no error.
                    hdm_Mate_Toggle = (Toggle)elements[2].componentList[0];
                    hdm_Chip_Toggle = (Toggle)elements[3].componentList[0];
                    hdm_Ind_Toggle = (Toggle)elements[4].componentList[0];
            }
        }
    }
}
