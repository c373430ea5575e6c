/*
 * Holds references to the tax information screen: a back button, ten Text fields and a claim
 * button. The Text fields show system-wide tax totals, amounts due, medal counts, and what is
 * pending or already claimed. SetComponents fills them in declaration order from the component
 * list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoTaxesView 税收信息界面</para>
    /// </summary>
    public class AutoTaxesView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        /// <summary>
        ///  返回btn
        /// </summary>
        public Button hdm_BackButton_Button;

        /// <summary>
        ///  当前系统总税收数量
        /// </summary>
        public Text hdm_CurAllTaxesText_Text;

        /// <summary>
        ///  我应得的金额文本
        /// </summary>
        public Text hdm_ICanGetText_Text;

        /// <summary>
        ///  35024
        /// </summary>
        public Text hdm_AllXunZhangNumText_Text;

        /// <summary>
        ///  我的可获得的勋章文本
        /// </summary>
        public Text hdm_CanGuaFenText_Text;

        /// <summary>
        ///  5536
        /// </summary>
        public Text hdm_TodayDestroyText_Text;

        /// <summary>
        ///  我当前总勋章数量
        /// </summary>
        public Text hdm_MyXunZhangNumText_Text;

        /// <summary>
        ///  我今日的可获得的勋章文本
        /// </summary>
        public Text hdm_TodayCanGuaFenText_Text;

        /// <summary>
        ///  全部已领取text
        /// </summary>
        public Text hdm_AllGetText_Text;

        /// <summary>
        ///  1007
        /// </summary>
        public Text hdm_DaiLingQuText_Text;

        /// <summary>
        ///  领取这部分金额btn
        /// </summary>
        public Button hdm_LingQuButton_Button;



        /// <summary>
        /// Reads eleven slots, 0 to 10, taking componentList[0] from each and casting it. A list
        /// with fewer slots throws on indexing, and a slot whose first element is not the expected
        /// type makes its cast throw.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            // A null list skips all assignments, so the fields keep whatever they held before the
            // call.
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                // Slots 1 through 9 are all Text, so a swapped pair among them casts without error
                // and only shows values in the wrong places.
                hdm_CurAllTaxesText_Text = (UnityEngine.UI.Text)list[1].componentList[0];
                hdm_ICanGetText_Text = (UnityEngine.UI.Text)list[2].componentList[0];
                hdm_AllXunZhangNumText_Text = (UnityEngine.UI.Text)list[3].componentList[0];
                hdm_CanGuaFenText_Text = (UnityEngine.UI.Text)list[4].componentList[0];
                hdm_TodayDestroyText_Text = (UnityEngine.UI.Text)list[5].componentList[0];
                hdm_MyXunZhangNumText_Text = (UnityEngine.UI.Text)list[6].componentList[0];
                hdm_TodayCanGuaFenText_Text = (UnityEngine.UI.Text)list[7].componentList[0];
                hdm_AllGetText_Text = (UnityEngine.UI.Text)list[8].componentList[0];
                hdm_DaiLingQuText_Text = (UnityEngine.UI.Text)list[9].componentList[0];
                // The claim button is the last slot, index 10.
                hdm_LingQuButton_Button = (UnityEngine.UI.Button)list[10].componentList[0];
            }
        }
    }
}
