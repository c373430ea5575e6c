/*
 * Holds references to the warehouse sale panel: cancel, icon-background, all and confirm buttons,
 * the icon image, name, count and right-hand number texts, and an input field. SetComponents fills
 * them slot by slot from the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoStoreSaleView 仓库出售</para>
    /// </summary>
    public class AutoStoreSaleView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_CancelButton_Button;

        public Button hdm_IconBg_Button;

        public Image hdm_Icon_Image;

        public Text hdm_Name_Text;

        /// <summary>
        ///  拥有-》 ： 1 升 
        /// </summary>
        public Text hdm_Num_Text;

        public Button hdm_AllBtn_Button;

        public Text hdm_RightNum_Text;

        public Button hdm_SureBtn_Button;

        public InputField hdm_LeftInput_InputField;



        /// <summary>
        /// Needs at least nine slots, indices 0 to 8. Each field takes componentList[0] of its slot
        /// and casts it to the field's type, so a shorter list or a mismatched element throws.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_CancelButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_IconBg_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_Icon_Image = (UnityEngine.UI.Image)list[2].componentList[0];
                hdm_Name_Text = (UnityEngine.UI.Text)list[3].componentList[0];
                hdm_Num_Text = (UnityEngine.UI.Text)list[4].componentList[0];
                // The input field is slot 5, ahead of the all button, and not last as in the
                // declarations.
                hdm_LeftInput_InputField = (UnityEngine.UI.InputField)list[5].componentList[0];
                hdm_AllBtn_Button = (UnityEngine.UI.Button)list[6].componentList[0];
                hdm_RightNum_Text = (UnityEngine.UI.Text)list[7].componentList[0];
                hdm_SureBtn_Button = (UnityEngine.UI.Button)list[8].componentList[0];
            }
        }
    }
}
