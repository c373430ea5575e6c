/*
 * Holds the widgets of an input form: a number input with add and minus buttons, an ID input, a
 * confirm button, a background rect, an item icon and two service charge texts. SetComponents
 * fills them from HDMUI.UI.GetUIComponents by element index 0 to 9, using position 0 of each
 * element.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoHeiDouGiveView : UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AddBtn_Button;
        public Button hdm_MinusBtn_Button;
        public InputField hdm_IDInput_InputField;
        public Button hdm_SureBtn_Button;
        public RectTransform hdm_Bg_RectTransform;
        public Image hdm_ItemIcon_Image;
        public Text hdm_ServiceChargeText_Text;
        public Text hdm_ServiceChargeDescText_Text;

        /// <summary>
        /// The two InputFields at indices 1 and 4 share a type, as do the Buttons at 0, 2, 3 and 5.
        /// Reordering within those groups binds the wrong widget without an exception.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackBtn_Button = (Button)elements[0].componentList[0];
                hdm_NumInput_InputField = (InputField)elements[1].componentList[0];
                hdm_AddBtn_Button = (Button)elements[2].componentList[0];
                hdm_MinusBtn_Button = (Button)elements[3].componentList[0];
                hdm_IDInput_InputField = (InputField)elements[4].componentList[0];
                hdm_SureBtn_Button = (Button)elements[5].componentList[0];
                hdm_Bg_RectTransform = (RectTransform)elements[6].componentList[0];
                hdm_ItemIcon_Image = (Image)elements[7].componentList[0];
                // Indices 8 and 9 are both Texts, so their order decides which one shows the
                // charge and which the description.
                hdm_ServiceChargeText_Text = (Text)elements[8].componentList[0];
                hdm_ServiceChargeDescText_Text = (Text)elements[9].componentList[0];
            }
        }

    }
}
