/*
 * Holds the timeout screen's back and confirm buttons, which SetComponents fills from slots 0 and
 * 1 of the component list HDMUI.UI returns.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DortaVan.UIFrame; 

namespace  DortaVan.UIFrame
{
    /// <summary>
    ///  <para>AutoTimeOutView 超时点击界面</para>
    /// </summary>
    public class AutoTimeOutView : UIFrameComponent
    {
        //文件夹对应HDM脚本:
        public Button hdm_BackButton_Button;

        public Button hdm_SureButton_Button;



        /// <summary>
        /// A null list leaves both buttons unchanged, and a list with fewer than two slots throws
        /// on indexing.
        /// </summary>
        public virtual void SetComponents()
        {
            List<UIComponentElement> list = HDMUI.UI.GetUIComponents();
            if(list!=null)
            {
                hdm_BackButton_Button = (UnityEngine.UI.Button)list[0].componentList[0];
                hdm_SureButton_Button = (UnityEngine.UI.Button)list[1].componentList[0];
            }
        }
    }
}
