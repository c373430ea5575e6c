/*
 * Holds references to the warehouse purchase panel: cancel, all and confirm buttons, the item
 * icon, name, count and description texts, and a quantity input. SetComponents fills them from the
 * component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoStoreBuyView 仓库购买</para>
    /// </summary>
    public class AutoStoreBuyView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_CancelButton_Button;

        public Image hdm_Icon_Image;

        public Text hdm_Name_Text;

        /// <summary>
        ///  拥有-》 ： 1 升 
        /// </summary>
        public Text hdm_Num_Text;

        public Button hdm_AllBtn_Button;

        public Text hdm_Des_Text;

        public Button hdm_SureBtn_Button;

        public InputField hdm_NumInput_InputField;


        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list skips every assignment, so the fields keep their earlier values.
            if(list!=null)
            {
                hdm_CancelButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_Icon_Image = (UnityEngine.UI.Image)list[1].componentList[0];
                hdm_Name_Text = (UnityEngine.UI.Text)list[2].componentList[0];
                hdm_Num_Text = (UnityEngine.UI.Text)list[3].componentList[0];
                // The input field sits at slot 4, between the count text and the all button, so
                // slot order differs from field declaration order. Reordering the slots needs a
                // matching change here.
                hdm_NumInput_InputField = (UnityEngine.UI.InputField)list[4].componentList[0];
                hdm_AllBtn_Button = (UnityEngine.UI.Button)list[5].componentList[0];
                hdm_Des_Text = (UnityEngine.UI.Text)list[6].componentList[0];
                hdm_SureBtn_Button = (UnityEngine.UI.Button)list[7].componentList[0];
            }
        }
    }
}
