/*
 * Declares the contracts the frame is built on: a component setup hook, screen lifecycle
 * callbacks, the asset loader that UIFrameViewAssets implements, the layer applier that
 * UIFrameViewLayer implements, and the LogSystem tags that store log calls pass.
 */
using System;
using UnityEngine;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// UI显示层组件
    /// </summary>
    public interface UIFrameComponent
    {
        void SetComponents();
    }

    /// <summary>
    /// UI显示层窗口生命周期
    /// </summary>
    public interface IUIDisplayInfaceLife
    {
        void OnDisplay();
        void OnHide();
        void OnFrontDesk();
        void OnDestroyUI();
    }
    /// <summary>
    /// UI加载资源接口
    /// </summary>
    public interface IUIFrameViewAssets
    {
        /// <summary>
        /// UI receives the loaded screen through ref, and the bool reports whether loading
        /// succeeded.
        /// </summary>
        bool LoadUI(string assetName, string uiName, ref UIDisplay UI);
        void DestroyUI(string uiName, UIDisplay UI);

    }

    /// <summary>
    /// UI层级显示效果接口
    /// </summary>
    public interface IUIFrameViewLayer
    {
        void SetWrapperType(WrapperType wrapperType, UIDisplay uIDisplay);

        /// <summary>
        /// focussingCallBack receives each screen removed from the layer when showType is
        /// Focussing.
        /// </summary>
        void SetShowType(WrapperType wrapperType, ShowType showType, UIDisplay uIDisplay, Action<UIDisplay> focussingCallBack);

        void SetPierceType(PierceType pierceType, UIDisplay uIDisplay);

        void SetBackGroundType(BackGroundType backGroundType, Color color, UIDisplay uIDisplay);

        void SetAnimationType(AnimationType animationType, UIDisplay uIDisplay);
    }

    /// <summary>
    /// 日志系统
    /// </summary>
    public enum LogSystem
    {
        /// <summary>
        /// 缓存管理器
        /// </summary>
        Store,
        /// <summary>
        /// UI显示层
        /// </summary>
        UIDisplay,
        /// <summary>
        /// UI绘制层-发牌员
        /// </summary>
        UIView,
        /// <summary>
        /// UI数据拆解-操作员
        /// </summary>
        UIModle,
    }
}
