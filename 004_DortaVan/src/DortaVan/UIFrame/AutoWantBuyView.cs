/*
 * Holds references to the buy-request panel: cancel, icon-background and confirm buttons, three
 * Images, name, count, limit and description Texts, and left and right input fields. SetComponents
 * fills them by slot from the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWantBuyView 求购界面</para>
    /// </summary>
    public class AutoWantBuyView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_CancelButton_Button;

        public Button hdm_IconBg_Button;

        public Image hdm_IconImage_Image;

        public Image hdm_Icon_Image;

        public Text hdm_Name_Text;

        /// <summary>
        ///  拥有-》 ： 1 升 
        /// </summary>
        public Text hdm_Num_Text;

        public Text hdm_Limit_Text;

        public Text hdm_Des_Text;

        public Button hdm_SureBtn_Button;

        public Image hdm_RightIcon_Image;

        public InputField hdm_LeftInput_InputField;

        public InputField hdm_RightInput_InputField;



        /// <summary>
        /// Twelve slots, 0 to 11, are read, each from its componentList[0]. A null list skips all
        /// of them.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_CancelButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_IconBg_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                // Slots 2 and 3 are both Images, so only their position separates
                // hdm_IconImage_Image from hdm_Icon_Image.
                hdm_IconImage_Image = (UnityEngine.UI.Image)list[2].componentList[0];
                hdm_Icon_Image = (UnityEngine.UI.Image)list[3].componentList[0];
                hdm_Name_Text = (UnityEngine.UI.Text)list[4].componentList[0];
                hdm_Num_Text = (UnityEngine.UI.Text)list[5].componentList[0];
                // Slot order is not declaration order here. The left input is slot 6 and the right
                // input is slot 8, with the limit Text between them.
                hdm_LeftInput_InputField = (UnityEngine.UI.InputField)list[6].componentList[0];
                hdm_Limit_Text = (UnityEngine.UI.Text)list[7].componentList[0];
                hdm_RightInput_InputField = (UnityEngine.UI.InputField)list[8].componentList[0];
                hdm_Des_Text = (UnityEngine.UI.Text)list[9].componentList[0];
                hdm_SureBtn_Button = (UnityEngine.UI.Button)list[10].componentList[0];
                // The right-hand Image is last, at slot 11, though it is declared before the
                // inputs.
                hdm_RightIcon_Image = (UnityEngine.UI.Image)list[11].componentList[0];
            }
        }
    }
}
