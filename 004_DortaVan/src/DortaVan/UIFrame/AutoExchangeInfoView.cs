/*
 * Holds typed references to the widgets of one exchange view: name and icon pairs, a number input
 * with sub, add and max buttons, ratio, charge and result texts. SetComponents reads the element
 * list from HDMUI.UI.GetUIComponents and casts position 0 of each element into a field by fixed
 * index, from 0 to 25. The element order in that list must match these indices exactly, because
 * the casts check only the stored object's type and do not search for a component.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoExchangeInfoView : UIFrameComponent
    {
        public Button hdm_CloseBtn_Button;
        public Image hdm_LeftIcon_Image;
        public Text hdm_LeftName_Text;
        public Image hdm_RightIcon_Image;
        public Text hdm_RightName_Text;
        public Button hdm_SubBtn_Button;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AddBtn_Button;
        public Button hdm_SureBtn_Button;
        public Image hdm_MyIcon_Image;
        public Text hdm_MyNum_Text;
        public Text hdm_ChargeNum_Text;
        public Image hdm_RatioLeftIcon_Image;
        public Text hdm_RatioLeftNum_Text;
        public Image hdm_RatioRightIcon_Image;
        public Text hdm_RatioRightNum_Text;
        public RectTransform hdm_Down_RectTransform;
        public Image hdm_ChargeIcon_Image;
        public Button hdm_MaxBtn_Button;
        public Image hdm_GetIcon_Image;
        public Text hdm_GetNum_Text;
        public Image hdm_LeftIcon1_Image;
        public Image hdm_MyIcon1_Image;
        public Text hdm_MyNum1_Text;
        public Image hdm_RatioLeftIcon1_Image;
        public Text hdm_RatioLeftNum1_Text;

        /// <summary>
        /// Virtual, so a derived view can override it and add its own lookups. A null list skips
        /// every assignment and leaves each field as it was.
        /// </summary>
        public virtual void SetComponents()
        {
            // Each element carries a componentList. Here only position 0 of 26 elements is read.
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                // A wrong type at an index throws InvalidCastException. A list shorter than 26
                // elements throws when the missing index is read. In both cases the fields
                // assigned before that point stay set.
                hdm_CloseBtn_Button = (Button)elements[0].componentList[0];
                hdm_LeftIcon_Image = (Image)elements[1].componentList[0];
                hdm_LeftName_Text = (Text)elements[2].componentList[0];
                hdm_RightIcon_Image = (Image)elements[3].componentList[0];
                hdm_RightName_Text = (Text)elements[4].componentList[0];
                hdm_SubBtn_Button = (Button)elements[5].componentList[0];
                hdm_NumInput_InputField = (InputField)elements[6].componentList[0];
                hdm_AddBtn_Button = (Button)elements[7].componentList[0];
                hdm_SureBtn_Button = (Button)elements[8].componentList[0];
                hdm_MyIcon_Image = (Image)elements[9].componentList[0];
                hdm_MyNum_Text = (Text)elements[10].componentList[0];
                hdm_ChargeNum_Text = (Text)elements[11].componentList[0];
                hdm_RatioLeftIcon_Image = (Image)elements[12].componentList[0];
                hdm_RatioLeftNum_Text = (Text)elements[13].componentList[0];
                hdm_RatioRightIcon_Image = (Image)elements[14].componentList[0];
                hdm_RatioRightNum_Text = (Text)elements[15].componentList[0];
                // Element 16 must hold a RectTransform at position 0. A Button or Image there
                // fails the cast.
                hdm_Down_RectTransform = (RectTransform)elements[16].componentList[0];
                hdm_ChargeIcon_Image = (Image)elements[17].componentList[0];
                hdm_MaxBtn_Button = (Button)elements[18].componentList[0];
                hdm_GetIcon_Image = (Image)elements[19].componentList[0];
                hdm_GetNum_Text = (Text)elements[20].componentList[0];
                // Indices 21 to 25 fill the fields whose names end in 1. These are a second icon,
                // number and ratio set, separate from the one filled at indices 1, 9, 10, 12 and
                // 13.
                hdm_LeftIcon1_Image = (Image)elements[21].componentList[0];
                hdm_MyIcon1_Image = (Image)elements[22].componentList[0];
                hdm_MyNum1_Text = (Text)elements[23].componentList[0];
                hdm_RatioLeftIcon1_Image = (Image)elements[24].componentList[0];
                hdm_RatioLeftNum1_Text = (Text)elements[25].componentList[0];
            }
        }

    }
}
