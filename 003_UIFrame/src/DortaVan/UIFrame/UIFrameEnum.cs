/*
 * Defines the five per-screen settings the frame reads when it shows a screen: the layer root it
 * is parented under, how it is stored and ordered among that layer's screens, whether its backdrop
 * catches pointer raycasts, its animation mode, and the backdrop colour.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace DortaVan.UIFrame
{
    /*窗口类型 */
    [DortaVan.UIFrame.VALVIVOEnum("窗口类型")]
    public enum WrapperType
    {
        /// <summary>
        /// The VALVIVO attributes attach labels to the enum and its members.
        /// </summary>
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("全屏")]
        FullScreen,
        /// <summary>
        /// Members have no explicit values, so they number from 0 in declaration order (FullScreen
        /// 0, Fixation 1, Dialog 2 and so on), and inserting a member renumbers every one after it.
        /// </summary>
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("固定")]
        Fixation,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("弹窗")]
        Dialog,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("通知")]
        inform,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("奖励")]
        Award,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("HUD")]
        HUD
    }


    /*显示类型*/
    [DortaVan.UIFrame.VALVIVOEnum("显示类型")]
    public enum ShowType
    {
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("标准")]
        Standard,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("焦点")]
        Focussing,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("队列")]
        Queue
    }

    /*穿透类型*/
    [DortaVan.UIFrame.VALVIVOEnum("穿透类型")]
    public enum PierceType
    {
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("可以穿透")]
        Penetrate,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("不可穿透")]
        Impenetrate,
    }


    /*动画类型*/
    [DortaVan.UIFrame.VALVIVOEnum("动画类型")]
    public enum AnimationType
    {
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("自动播放")]
        Auto,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("手动播放")]
        Manual,
    }


    /*背景类型*/

    [DortaVan.UIFrame.VALVIVOEnum("背景类型")]
    public enum BackGroundType
    {
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("透明背景")]
        Transparent,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("半透明背景")]
        Translucent,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("不透明背景")]
        Opaque,
        [DortaVan.UIFrame.VALVIVOEnumChildLabel("自定义背景")]
        Custom
    }
}
