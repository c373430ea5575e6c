using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// Binds the ranking view. The three rank nodes take slots 0 to 2 in first, second, third
    /// order.
    /// </summary>
    public class AutoStarRankView : UIFrameComponent
    {
        public UnityEngine.RectTransform hdm_FirstNode_RectTransform;// "FirstNode"
        public UnityEngine.RectTransform hdm_SecondNode_RectTransform;// "SecondNode"
        public UnityEngine.RectTransform hdm_ThirdNode_RectTransform;// "ThirdNode"
        public UnityEngine.UI.ScrollRect hdm_ScrollView_ScrollRect;// "ScrollView"
        public UnityEngine.UI.Button hdm_BackButton_Button;// "BackButton"
        public UnityEngine.UI.Text hdm_RankListTitle1_Text;// "RankListTitle1"
        public UnityEngine.UI.Text hdm_RankListTitle2_Text;// "RankListTitle2"
        public UnityEngine.RectTransform hdm_MyRankViewCeil_RectTransform;// "MyRankViewCeil"
        public UnityEngine.UI.Button hdm_MyRankViewCeil_Button;// "MyRankViewCeil"

        public virtual void SetComponents()
        {
            List<UIComponentElement> uiComponentElements = HDMUI.UI.GetUIComponents();
            // A null list leaves every field unassigned.
            if (uiComponentElements != null)
            {
                hdm_FirstNode_RectTransform = (UnityEngine.RectTransform)uiComponentElements[0].componentList[0]; //"FirstNode"cs
                hdm_SecondNode_RectTransform = (UnityEngine.RectTransform)uiComponentElements[1].componentList[0]; //"SecondNode"cs
                hdm_ThirdNode_RectTransform = (UnityEngine.RectTransform)uiComponentElements[2].componentList[0]; //"ThirdNode"cs
                hdm_ScrollView_ScrollRect = (UnityEngine.UI.ScrollRect)uiComponentElements[3].componentList[0]; //"ScrollView"cs
                hdm_BackButton_Button = (UnityEngine.UI.Button)uiComponentElements[4].componentList[0]; //"BackButton"cs
                hdm_RankListTitle1_Text = (UnityEngine.UI.Text)uiComponentElements[5].componentList[0]; //"RankListTitle1"cs
                hdm_RankListTitle2_Text = (UnityEngine.UI.Text)uiComponentElements[6].componentList[0]; //"RankListTitle2"cs
                // Element 7 holds a RectTransform at 0 and a Button at 1, so it needs two
                // components. It is the last slot, eight elements in all.
                hdm_MyRankViewCeil_RectTransform = (UnityEngine.RectTransform)uiComponentElements[7].componentList[0]; //"MyRankViewCeil"cs
                hdm_MyRankViewCeil_Button = (UnityEngine.UI.Button)uiComponentElements[7].componentList[1]; //"MyRankViewCeil"cs
            }
        }
    }
}
