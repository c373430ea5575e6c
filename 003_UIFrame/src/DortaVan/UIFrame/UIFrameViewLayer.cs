/*
 * Applies a screen's settings to the scene hierarchy. It parents the screen under its layer root,
 * moves Standard and Queue screens to the top of that layer, and places the single shared
 * backdrop, backWall, directly beneath the screen with the requested raycast blocking and colour.
 * Because there is only one backdrop, it follows whichever screen was set up or brought forward
 * last.
 */
using System;
using UnityEngine;
namespace DortaVan.UIFrame
{
    /// <summary>
    /// UI层级视图接口
    /// </summary>
    public class UIFrameViewLayer : IUIFrameViewLayer
    {
        /// <summary>
        /// 加载资源到根节点对象中
        /// </summary>
        /// <param name="wrapperType"></param>
        /// <param name="uIDisplay"></param>
        public void SetWrapperType(WrapperType wrapperType, UIDisplay uIDisplay)
        {
            switch (wrapperType)
            {
                case WrapperType.FullScreen:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.fullScreen.transform, false);
                    break;
                case WrapperType.Fixation:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.fixation.transform, false);
                    break;
                case WrapperType.Dialog:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.dialog.transform, false);
                    break;
                case WrapperType.inform:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.inform.transform, false);
                    break;
                case WrapperType.Award:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.award.transform, false);
                    break;
                case WrapperType.HUD:
                    uIDisplay.gameObject.transform.SetParent(UIFrameRuntime.Get.hud.transform, false);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 加载资源的展示类型
        /// </summary>
        /// <param name="wrapperType"></param>
        /// <param name="showType"></param>
        /// <param name="uIDisplay"></param>
        public void SetShowType(WrapperType wrapperType, ShowType showType, UIDisplay uIDisplay, Action<UIDisplay> focussingCallBack)
        {
            GameObject UIGameObject = wrapperType switch
            {
                WrapperType.Award => UIFrameRuntime.Get.award,
                WrapperType.inform => UIFrameRuntime.Get.inform,
                WrapperType.Dialog => UIFrameRuntime.Get.dialog,
                WrapperType.Fixation => UIFrameRuntime.Get.fixation,
                WrapperType.FullScreen => UIFrameRuntime.Get.fullScreen,
                WrapperType.HUD => UIFrameRuntime.Get.hud,
                _ => null,
            };

            // Focussing empties the layer's stored screens and hands each one to
            // focussingCallBack; Standard and Queue move the screen to the last sibling slot, so
            // it draws above the rest of its layer.
            switch (showType)
            {
                case ShowType.Focussing:
                    UIFrameRuntime.Get.frameStore.TryRemoveToTypeStore(wrapperType, focussingCallBack);
                    break;
                case ShowType.Standard:
                    uIDisplay.transform.SetSiblingIndex(UIGameObject.transform.childCount);
                    break;
                case ShowType.Queue:
                    uIDisplay.transform.SetSiblingIndex(UIGameObject.transform.childCount);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// The backdrop is parented beside the screen and then given the screen's sibling index,
        /// which shifts the screen up one place. For children X, UI and a newly parented backWall
        /// appended last, UI has index 1, backWall moves to 1, and the order becomes X, backWall,
        /// UI.
        /// </summary>
        public void SetPierceType(PierceType pierceType, UIDisplay uIDisplay)
        {
            //先和UI设置相同的父级层次
            UIFrameRuntime.Get.backWall.Item1.SetParent(uIDisplay.gameObject.transform.parent, false);
            //获取父级的孩子数量
            int parentIndex = uIDisplay.gameObject.transform.parent.childCount - 1;
            if (parentIndex == 0)
            {
                UIFrameRuntime.Get.backWall.Item1.transform.SetSiblingIndex(0);
                uIDisplay.gameObject.transform.SetSiblingIndex(1);
            }
            else
            {
                UIFrameRuntime.Get.backWall.Item1.SetSiblingIndex(uIDisplay.gameObject.transform.GetSiblingIndex());
            }
            // The backdrop is shown on every call, whatever the pierce type; OnFrontDeskUIAssets
            // is what hides it.
            UIFrameRuntime.Get.backWall.Item1.gameObject.SetActive(true);

            //设置射线穿透类型
            switch (pierceType)
            {
                // raycastTarget false lets pointer events pass through the backdrop to what lies
                // behind it; true makes the backdrop catch them.
                case PierceType.Penetrate:
                    {
                        UIFrameRuntime.Get.backWall.Item2.raycastTarget = false;
                        break;
                    }
                case PierceType.Impenetrate:
                    {
                        UIFrameRuntime.Get.backWall.Item2.raycastTarget = true;
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Translucent is black at alpha 0.5, Opaque is black at alpha 1 and Custom uses the
        /// screen's own colour, all written to backWall.Item2; Transparent instead sets alpha 0 on
        /// the Image fetched from backWall.Item1.
        /// </summary>
        public void SetBackGroundType(BackGroundType backGroundType, Color color, UIDisplay uIDisplay)
        {
            switch (backGroundType)
            {
                case BackGroundType.Transparent:
                    {
                        UIFrameRuntime.Get.backWall.Item1.GetComponent<UnityEngine.UI.Image>().color = new Color(0, 0, 0, 0);
                        break;
                    }
                case BackGroundType.Translucent:
                    {
                        UIFrameRuntime.Get.backWall.Item2.color = new Color(0, 0, 0, 0.5f);
                        break;
                    }
                //不透明
                case BackGroundType.Opaque:
                    {
                        UIFrameRuntime.Get.backWall.Item2.color = new Color(0, 0, 0, 1);
                        break;
                    }
                case BackGroundType.Custom:
                    {
                        UIFrameRuntime.Get.backWall.Item2.color = color;
                        break;
                    }
                default:
                    break;
            }
        }

        public void SetAnimationType(AnimationType animationType, UIDisplay uIDisplay)
        {

        }
    }
}
