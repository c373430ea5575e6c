/*
 * Abstract MonoBehaviour that a UI prefab carries to receive framework callbacks. Subclasses must
 * implement OnDisplay; every other hook is a virtual no-op to override as needed. UIDisplay finds
 * this component on its own GameObject and sets UI to itself. UIDisplayBehavior calls OnInitData
 * and then OnDisplay on show, and OnHide, OnUpdate, OnOpenAE, OnCloseAE, OnDestroyUI and OnClear
 * at the matching steps. It also adds OnMessage to the message hub. UIDisplayEvent forwards
 * control events to the On…Event methods, passing the component that fired.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

namespace DortaVan.UIFrame
{
    /// <summary>
    ///  UI生命周期基类
    /// </summary>
    public abstract class IUIDisplayLife : MonoBehaviour, IUIDisplayInfaceLife
    {
        /// <summary>
        /// UI框架对象
        /// </summary>
        public UIDisplay UI { get; internal set; }

        /// <summary>
        ///  ShowUI 回调
        /// </summary>
        public abstract void OnDisplay();

        /// <summary>
        /// UI销毁
        /// </summary>
        public virtual void OnDestroyUI()
        {

        }

        #region 其他构造
        /// <summary>
        /// Receives the params array given to ShowUI or ShowHUD, and is called just before
        /// OnDisplay.
        /// </summary>
        public virtual void OnInitData(params object[] initData)
        {
        }
        /// <summary>
        /// Receives UpdateUI's arguments; it is called only when this UI is already in the frame
        /// store.
        /// </summary>
        public virtual void OnUpdate(params object[] updateData)
        {
        }
        public virtual void OnFrontDesk()
        {
        }
        public virtual void OnHide()
        {
        }
        /// <summary>
        /// The action from UIDisplayBehavior.ShowAE arrives here unchanged, and nothing else
        /// invokes it, so a caller waiting on it depends on the override calling it.
        /// </summary>
        public virtual void OnOpenAE(Action action = null)
        {
        }
        public virtual void OnCloseAE(Action action = null)
        {
        }
        /// <summary>
        /// Added to UIFrameMessage.Get.uiMessageAction when the UI is shown, and removed on hide,
        /// destroy and HUD recycle.
        /// </summary>
        public virtual void OnMessage(UIFrameMessageStruct message)
        {
        }
        #endregion
        #region 组件构造
        #region 按钮

        /// <summary>
        ///  按钮事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnButtonEvent(UnityEngine.Component UI)
        {
        }
        /// <summary>
        ///  开关事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnToggleEvent(UnityEngine.Component UI, bool value)
        {
        }
        /// <summary>
        ///  滑动条事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnSliderEvent(UnityEngine.Component UI, float value)
        {
        }
        /// <summary>
        ///  输入框事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnInputFieldEvent(UnityEngine.Component UI, string value)
        {
        }
        /// <summary>
        ///  滑动条事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnScrollbarEvent(UnityEngine.Component UI, float value)
        {
        }
        /// <summary>
        ///  滑动视图事件回调
        /// </summary>
        /// <param name="UI"></param>
        public virtual void OnScrollRectEvent(UnityEngine.Component UI, Vector2 value)
        {
        }

        /// <summary>
        /// 清空数据
        /// </summary>
        public virtual void OnClear()
        {
        }

        #endregion
        #endregion 

    }
}
