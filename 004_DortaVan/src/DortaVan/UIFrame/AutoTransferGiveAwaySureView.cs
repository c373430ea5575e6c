/*
 * Holds references to the gift confirmation screen: back and confirm buttons and five Text fields
 * for the recipient's id and name, the amount, the fee and the total. SetComponents assigns them
 * in declaration order from the list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoTransferGiveAwaySureView 赠送确认界面</para>
    /// </summary>
    public class AutoTransferGiveAwaySureView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  返回btn
        /// </summary>
        public Button hdm_BackButton_Button;

        /// <summary>
        ///  确认赠送btn
        /// </summary>
        public Button hdm_SureButton_Button;

        /// <summary>
        ///  泰戈尔-4759-fefw-5654-wefd
        /// </summary>
        public Text hdm_UserIdText_Text;

        /// <summary>
        ///  苏轼
        /// </summary>
        public Text hdm_UserNameText_Text;

        /// <summary>
        ///  5000.00
        /// </summary>
        public Text hdm_NumText_Text;

        /// <summary>
        ///  5.00
        /// </summary>
        public Text hdm_ShouXuFeiText_Text;

        /// <summary>
        ///  5000.00
        /// </summary>
        public Text hdm_ZongJieText_Text;



        /// <summary>
        /// Needs seven slots, 0 to 6. Each field takes componentList[0] of its slot and casts it,
        /// so a missing slot or an element of the wrong type throws.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // On a null list no field is touched.
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_SureButton_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                hdm_UserIdText_Text = (UnityEngine.UI.Text)list[2].componentList[0];
                hdm_UserNameText_Text = (UnityEngine.UI.Text)list[3].componentList[0];
                // Slots 4, 5 and 6 are all Text, so the amount, fee and total fields depend only
                // on slot position to land in the right place.
                hdm_NumText_Text = (UnityEngine.UI.Text)list[4].componentList[0];
                hdm_ShouXuFeiText_Text = (UnityEngine.UI.Text)list[5].componentList[0];
                hdm_ZongJieText_Text = (UnityEngine.UI.Text)list[6].componentList[0];
            }
        }
    }
}
