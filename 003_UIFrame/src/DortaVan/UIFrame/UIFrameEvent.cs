/*
 * Binds and unbinds UGUI control events for a UIDisplay. It walks UI.components, and for each
 * component whose runtime type name exactly matches one of six UnityEngine.UI types, it either
 * adds a listener that forwards the event and the component to the matching IUIDisplayLife
 * callback or clears that event's listeners. ShowUI calls AddComponentsListener once after the
 * first load, and DestroyUI and DestoryAllUI call RemoveComponentsListener. UIDisplayBehavior
 * holds the binder through the IUIDisplayEvent interface.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;




namespace DortaVan.UIFrame
{
    /// <summary>
    ///  UI组件事件注册接口
    /// </summary>
    public interface IUIDisplayEvent
    {
        /// <summary>
        ///  组件监听UI注册
        /// </summary>
        /// <param name="UI"></param>
        void AddComponentsListener(UIDisplay  UI);
        /// <summary>
        ///  组件监听UI卸载
        /// </summary>
        /// <param name="UI"></param>
        void RemoveComponentsListener(UIDisplay UI);
    }


    /// <summary>
    /// UI组件事件系统
    /// </summary>
    public class UIDisplayEvent : IUIDisplayEvent
    {
        /// <summary>
        /// Matching uses the exact full type name, so a class derived from Button reports its own
        /// name and gets no listener.
        /// </summary>
        public void AddComponentsListener(UIDisplay UI)
        {
            try
            {
                // An exception stops the rest of the binding, and it is passed to LogError.
                foreach (var UIComponent in UI.components)
                {
                    // A null components list, a null componentList or a null entry throws at this
                    // point, leaving every later control unbound.
                    foreach (Component component in UIComponent.componentList)
                    {
                        string temp = component.GetType().ToString();
                        // Each if is tested separately, but any one type name matches at most one
                        // of them.
                        if (component.GetType().ToString() == "UnityEngine.UI.Button")
                        {
                            (component as Button).onClick.AddListener(() => { UI.uiLife?.OnButtonEvent(component); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Toggle")
                        {
                            (component as Toggle).onValueChanged.AddListener((value) => { UI.uiLife.OnToggleEvent(component, value); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Slider")
                        {
                            (component as Slider).onValueChanged.AddListener((value) => { UI.uiLife.OnSliderEvent(component, value); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.InputField")
                        {
                            (component as InputField).onValueChanged.AddListener((value) => { UI.uiLife.OnInputFieldEvent(component, value); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Scrollbar")
                        {
                            (component as Scrollbar).onValueChanged.AddListener((value) => { UI.uiLife.OnScrollbarEvent(component, value); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.ScrollRect")
                        {
                            (component as ScrollRect).onValueChanged.AddListener((value) => { UI.uiLife.OnScrollRectEvent(component, value); });
                            UIFrame.Log("UI事件监听成功！", temp, LogSystem.UIDisplay);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UIFrame.LogError("UI事件监听失败！", e, LogSystem.UIDisplay);
            }
        }

        /// <summary>
        /// RemoveAllListeners clears every listener added from code on that event, including ones
        /// not added by AddComponentsListener; listeners set in the Inspector stay.
        /// </summary>
        public void RemoveComponentsListener(UIDisplay UI)
        {
            try
            {
                // The same null cases as in binding stop the loop, leaving the remaining controls
                // with their listeners.
                foreach (var UIComponent in UI.components)
                {
                    foreach (Component component in UIComponent.componentList)
                    {
                        string temp = component.GetType().ToString();
                        if (component.GetType().ToString() == "UnityEngine.UI.Button")
                        {
                            (component as Button).onClick.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Toggle")
                        {
                            (component as Toggle).onValueChanged.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Slider")
                        {
                            (component as Slider).onValueChanged.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.InputField")
                        {
                            (component as InputField).onValueChanged.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.Scrollbar")
                        {
                            (component as Scrollbar).onValueChanged.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                        if (component.GetType().ToString() == "UnityEngine.UI.ScrollRect")
                        {
                            (component as ScrollRect).onValueChanged.RemoveAllListeners();
                            UIFrame.Log("UI事件移除成功！", temp, LogSystem.UIDisplay);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                UIFrame.LogError("UI事件移除失败！", e, LogSystem.UIDisplay);
            }
        }
    }
}
