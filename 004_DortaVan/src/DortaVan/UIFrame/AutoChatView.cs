/*
 * Binds a chat-style screen made of an input field, a scroll view, three buttons and a tip text.
 * SetComponents copies the first component of elements 0 to 5 of the HDMUI.UI.GetUIComponents list
 * into the fields, in the order they are declared.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    public class AutoChatView : UIFrameComponent
    {
        public InputField hdm_InputField_InputField;
        public Button hdm_SureBtn_Button;
        public ScrollRect hdm_ScrollView_ScrollRect;
        public Button hdm_BackBtn_Button;
        public Button hdm_PersonBtn_Button;
        public Text hdm_Tip_Text;
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // Nothing is assigned when the list is null.
            if(list != null)
            {
                this.hdm_InputField_InputField = (InputField)list[0].componentList[0];
                this.hdm_SureBtn_Button = (Button)list[1].componentList[0];
                // Element 2 is a ScrollRect placed between two buttons, so the list must keep this
                // exact position for the cast to succeed.
                this.hdm_ScrollView_ScrollRect = (ScrollRect)list[2].componentList[0];
                this.hdm_BackBtn_Button = (Button)list[3].componentList[0];
                this.hdm_PersonBtn_Button = (Button)list[4].componentList[0];
                this.hdm_Tip_Text = (Text)list[5].componentList[0];
            }
        }
    }
}
