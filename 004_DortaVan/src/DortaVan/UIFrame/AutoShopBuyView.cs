using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the buy dialog. The layout is identical slot for slot to the sale dialog, eight
    /// elements.
    /// </summary>
    public class AutoShopBuyView : UIFrameComponent
    {
        public UnityEngine.UI.Button hdm_CancelButton_Button;// "CancelButton"
        public UnityEngine.UI.Image hdm_Icon_Image;// "Icon"
        public UnityEngine.UI.Text hdm_Name_Text;// "Name"
        public UnityEngine.UI.Text hdm_Num_Text;// "Num"
        public UnityEngine.UI.InputField hdm_NumInput_InputField;// "NumInput"
        public UnityEngine.UI.Button hdm_AllBtn_Button;// "AllBtn"
        public UnityEngine.UI.Text hdm_Des_Text;// "Des"
        public UnityEngine.UI.Button hdm_SureBtn_Button;// "SureBtn"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list skips all assignments.
            if (uiComponentElements != null)
            {
                hdm_CancelButton_Button = (UnityEngine.UI.Button)uiComponentElements[0].componentList[0]; //"CancelButton"cs
                hdm_Icon_Image = (UnityEngine.UI.Image)uiComponentElements[1].componentList[0]; //"Icon"cs
                hdm_Name_Text = (UnityEngine.UI.Text)uiComponentElements[2].componentList[0]; //"Name"cs
                hdm_Num_Text = (UnityEngine.UI.Text)uiComponentElements[3].componentList[0]; //"Num"cs
                // Slot 4 is Unity's InputField here, not the MyInputField used in the pay password
                // view.
                hdm_NumInput_InputField = (UnityEngine.UI.InputField)uiComponentElements[4].componentList[0]; //"NumInput"cs
                hdm_AllBtn_Button = (UnityEngine.UI.Button)uiComponentElements[5].componentList[0]; //"AllBtn"cs
                hdm_Des_Text = (UnityEngine.UI.Text)uiComponentElements[6].componentList[0]; //"Des"cs
                hdm_SureBtn_Button = (UnityEngine.UI.Button)uiComponentElements[7].componentList[0]; //"SureBtn"cs
            }
        }
    }
}
