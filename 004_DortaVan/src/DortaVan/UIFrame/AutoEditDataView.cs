/*
 * Binds nine widgets: a root RectTransform, three buttons plus a return button, two input fields,
 * a head image and an ID text. SetComponents copies the first component of elements 0 to 8 of the
 * HDMUI.UI.GetUIComponents list into the fields in declaration order. Each element's component
 * type must match its field's type for the cast to succeed.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoEditDataView : UIFrameComponent
    {
        public RectTransform hdm_EditDataView_RectTransform;
        public Button hdm_ReturnBtn_Button;
        public Button hdm_HeadBtn_Button;
        public Button hdm_IDBtn_Button;
        public Button hdm_NameBtn_Button;
        public InputField hdm_DesInputField_InputField;
        public InputField hdm_NameInput_InputField;
        public Image hdm_HeadIcon_Image;
        public Text hdm_IDNum_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves every field untouched.
            if(list != null)
            {
                this.hdm_EditDataView_RectTransform = (RectTransform)list[0].componentList[0];
                this.hdm_ReturnBtn_Button = (Button)list[1].componentList[0];
                // The four buttons take elements 1 to 4 in a row.
                this.hdm_HeadBtn_Button = (Button)list[2].componentList[0];
                this.hdm_IDBtn_Button = (Button)list[3].componentList[0];
                this.hdm_NameBtn_Button = (Button)list[4].componentList[0];
                // The two input fields follow at elements 5 and 6.
                this.hdm_DesInputField_InputField = (InputField)list[5].componentList[0];
                this.hdm_NameInput_InputField = (InputField)list[6].componentList[0];
                this.hdm_HeadIcon_Image = (Image)list[7].componentList[0];
                // The final read is element 8, so at least nine elements are required.
                this.hdm_IDNum_Text = (Text)list[8].componentList[0];
            }
        }
    }
}
