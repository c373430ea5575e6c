/*
 * Holds the widgets of a confirmation view: name, ID, item and item count texts, a pay password
 * input, a password toggle, and back and confirm buttons. SetComponents fills them from
 * HDMUI.UI.GetUIComponents by element index 0 to 7.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;

namespace DortaVan.UIFrame
{
    public class AutoHeiDouGiveSureView : UIFrameComponent
    {
        public Button hdm_BackBtn_Button;
        public Text hdm_Name_Text;
        public Text hdm_ID_Text;
        public Text hdm_Item_Text;
        public Button hdm_SureButton_Button;
        public Text hdm_ItemNum_Text;
        public MyInputField hdm_PayPasswadInputField_MyInputField;
        public Toggle hdm_PasswordToggle_Toggle;

        /// <summary>
        /// Four fields are Texts at indices 1, 2, 3 and 5. Reordering those elements rebinds the
        /// texts silently.
        /// </summary>
        public virtual void SetComponents()
        {
            var elements = HDMUI.UI.GetUIComponents();
            if (elements != null)
            {
                hdm_BackBtn_Button = (Button)elements[0].componentList[0];
                hdm_Name_Text = (Text)elements[1].componentList[0];
                hdm_ID_Text = (Text)elements[2].componentList[0];
                hdm_Item_Text = (Text)elements[3].componentList[0];
                hdm_SureButton_Button = (Button)elements[4].componentList[0];
                hdm_ItemNum_Text = (Text)elements[5].componentList[0];
                // Element 6 must hold a MyInputField. A plain InputField there fails this cast.
                hdm_PayPasswadInputField_MyInputField = (MyInputField)elements[6].componentList[0];
                hdm_PasswordToggle_Toggle = (Toggle)elements[7].componentList[0];
            }
        }

    }
}
