/*
 * Holds references to the withdrawal popup: its root RectTransform, the back, mask, cancel and
 * confirm buttons, a panel Animator and the amount Text. SetComponents fills them by slot from the
 * component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoWithdrawPopUpView 提现弹窗</para>
    /// </summary>
    public class AutoWithdrawPopUpView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public RectTransform hdm_WithdrawPopUpView_RectTransform;

        public Button hdm_Btn_back_Button;

        public Animator hdm_Panel_Animator;

        public Button hdm_Mask_Button;

        public Text hdm_Info_withdraw_amt_Text;

        public Button hdm_Btn_cancel_Button;

        public Button hdm_Btn_confirm_Button;



        /// <summary>
        /// Seven slots, 0 to 6, are read in declaration order. A null list skips every assignment,
        /// and a shorter list throws on indexing.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_WithdrawPopUpView_RectTransform = (UnityEngine.RectTransform)list[0].componentList[0];
                hdm_Btn_back_Button = (UnityEngine.UI.Button)list[1].componentList[0];
                // Slot 2 must hold an Animator rather than a UI component, or this cast throws.
                hdm_Panel_Animator = (UnityEngine.Animator)list[2].componentList[0];
                hdm_Mask_Button = (UnityEngine.UI.Button)list[3].componentList[0];
                hdm_Info_withdraw_amt_Text = (UnityEngine.UI.Text)list[4].componentList[0];
                hdm_Btn_cancel_Button = (UnityEngine.UI.Button)list[5].componentList[0];
                hdm_Btn_confirm_Button = (UnityEngine.UI.Button)list[6].componentList[0];
            }
        }
    }
}
