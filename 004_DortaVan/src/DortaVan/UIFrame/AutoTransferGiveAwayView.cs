/*
 * Holds references to the gift entry screen: back and confirm buttons, input fields for user id,
 * amount and signature, a character-count Text, a RectTransform and a background Animator.
 * SetComponents fills them from the component list HDMUI.UI returns, one slot per field in
 * declaration order.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoTransferGiveAwayView 赠送界面</para>
    /// </summary>
    public class AutoTransferGiveAwayView : UIFrameComponent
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
        ///  用户ID
        /// </summary>
        public InputField hdm_IdInputField_InputField;

        /// <summary>
        ///  金额
        /// </summary>
        public InputField hdm_NumInputField_InputField;

        /// <summary>
        ///  个性化签名
        /// </summary>
        public InputField hdm_PersonSignField_InputField;

        /// <summary>
        ///  0/14
        /// </summary>
        public Text hdm_FontNumText_Text;

        public RectTransform hdm_ShouXuFeiText_RectTransform;

        public Animator hdm_BgImage_Animator;



        /// <summary>
        /// Eight slots, 0 to 7, are read from their componentList[0]. Slot 6 must hold a
        /// RectTransform and slot 7 an Animator, or those casts throw.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list leaves all eight fields as they were.
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_SureButton_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                // Slots 2 to 4 are all InputField, so the id, amount and signature inputs are told
                // apart only by their position.
                hdm_IdInputField_InputField = (UnityEngine.UI.InputField)list[2].componentList[0];
                hdm_NumInputField_InputField = (UnityEngine.UI.InputField)list[3].componentList[0];
                hdm_PersonSignField_InputField = (UnityEngine.UI.InputField)list[4].componentList[0];
                hdm_FontNumText_Text = (UnityEngine.UI.Text)list[5].componentList[0];
                hdm_ShouXuFeiText_RectTransform = (UnityEngine.RectTransform)list[6].componentList[0];
                hdm_BgImage_Animator = (UnityEngine.Animator)list[7].componentList[0];
            }
        }
    }
}
