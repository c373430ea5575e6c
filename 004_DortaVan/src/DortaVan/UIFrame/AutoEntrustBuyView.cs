/*
 * Binds ten widgets: four buttons, two input fields, a ToggleGroup, a RectTransform and two texts.
 * SetComponents reads elements 0 to 9 of the HDMUI.UI.GetUIComponents list and casts the first
 * component of each to the type of the matching field, in declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoEntrustBuyView : UIFrameComponent
    {
        public Button hdm_CloseBtn_Button;
        public InputField hdm_SingleInput_InputField;
        public Button hdm_SubBtn_Button;
        public InputField hdm_NumInput_InputField;
        public Button hdm_AddBtn_Button;
        public ToggleGroup hdm_Content_ToggleGroup;
        public Button hdm_SureBtn_Button;
        public RectTransform hdm_Down_RectTransform;
        public Text hdm_SingleText_Text;
        public Text hdm_NeedNum_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // If the list is null, nothing is assigned.
            if(list != null)
            {
                this.hdm_CloseBtn_Button = (Button)list[0].componentList[0];
                this.hdm_SingleInput_InputField = (InputField)list[1].componentList[0];
                // The buttons at elements 2 and 4 sit on either side of the input field at element
                // 3, so these three must stay in that order in the list.
                this.hdm_SubBtn_Button = (Button)list[2].componentList[0];
                this.hdm_NumInput_InputField = (InputField)list[3].componentList[0];
                this.hdm_AddBtn_Button = (Button)list[4].componentList[0];
                // Element 5 is stored as a ToggleGroup only. No toggles are bound or attached to
                // it here.
                this.hdm_Content_ToggleGroup = (ToggleGroup)list[5].componentList[0];
                this.hdm_SureBtn_Button = (Button)list[6].componentList[0];
                this.hdm_Down_RectTransform = (RectTransform)list[7].componentList[0];
                this.hdm_SingleText_Text = (Text)list[8].componentList[0];
                // The last read is element 9, so the list needs at least ten elements.
                this.hdm_NeedNum_Text = (Text)list[9].componentList[0];
            }
        }
    }
}
