/*
 * Drives show, hide and destroy for one bound UI name at a time. BindUIBehavior stores the name
 * and its .prefab asset name, and every later call looks that name up in
 * UIFrameRuntime.Get.frameStore. ShowUI loads the prefab on the first show and reloads it
 * afterwards, then subscribes the lifecycle script to UIFrameMessage and calls OnInitData and
 * OnDisplay. On the first load it also wires component listeners through UIDisplayEvent. HideUI
 * and DestroyUI undo this through callbacks handed to the inherited asset methods, then bring the
 * next UI forward one frame later. HUD UIs can have many instances at once, taken from and
 * returned to static pools keyed by UI name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    public class UIDisplayBehavior:UIFrameViewBehavior
    {
        /// <summary>
        /// ShowUI uses this binder only on a first load; DestroyUI and DestoryAllUI use it to strip
        /// listeners.
        /// </summary>
        private IUIDisplayEvent uiEvent { get; set; } = new UIDisplayEvent();


        /// <summary>
        /// UI名称
        /// </summary>
        string uiName { get; set; }
        /// <summary>
        /// UI资源名称
        /// </summary>
        string uiAssetName { get; set; }
        /// <summary>
        /// UI实体脚本绑定
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="value"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public (UIDisplayBehavior displayBehavior, T value) BindUIBehavior<T>(ref T value, string name) where T : UIFrameComponent, new()
        {
            // uiName and uiAssetName are instance state read by every later method, so
            // BindUIBehavior must run before ShowUI, HideUI, ShowHUD and the rest, and calls act
            // on whichever name was bound last. For example, name "Shop" gives asset
            // "Shop.prefab".
            uiName = name;
            uiAssetName = uiName + ".prefab";
            // value is passed by ref, so a new T created here is written back into the caller's
            // field. SetComponents then runs on both new and existing instances.
            if (value == null)
            {
                value = new T();
            }
            value.SetComponents();
            return (this, value);
        }


        /// <summary>
        /// 获取UI的基础组件
        /// </summary>
        /// <returns></returns>
        public List<UIComponentElement> GetUIComponents()
        {
            UIFrame.Log("即将获取UI组件！", uiName, LogSystem.UIDisplay);
            UIDisplay UI = null;
            // Returns null when this name has never been loaded into the store.
            if (!UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                return null;
            }
            else
            {
                return UI.components;
            }
        }


        #region HUD-池化UI

        /// <summary>
        /// HUD-池子
        /// </summary>
        static Dictionary<string, Pool<UIDisplay>> HUDPools
            = new Dictionary<string, Pool<UIDisplay>>();
        /// <summary>
        /// HUD-已经生成的HUD
        /// </summary>
        static List<UIDisplay> HUDs
            = new List<UIDisplay>();

        /// <summary>
        /// 初始化HUD池
        /// </summary>
        void InitHudPoolIfNecessary()
        {
            // The pool is created once per uiName and kept in a static dictionary, so every
            // behavior shares it.
            if (!HUDPools.ContainsKey(uiName))
            {
                HUDPools[uiName] = new Pool<UIDisplay>();
                // Runs on Recycle: the instance is cleared, stops receiving messages and is
                // deactivated before it goes back to the free list.
                HUDPools[uiName].FunClear = (UIDisplay UI) =>
                {
                    UI.uiLife.OnClear();
                    UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage;
                    UI.gameObject.SetActive(false);
                };
                // Runs only when the pool has no free instance. It reads uiAssetName and uiName
                // when invoked, not when the pool was made; ShowHUD calls New right after
                // selecting the pool by uiName, so they match. Each new instance is also recorded
                // in HUDs so that CloseAllHuds can destroy it.
                HUDPools[uiName].FuncNew = () =>
                {
                    UIDisplay UI = null;
                    LoadAssets(uiAssetName, uiName, ref UI);
                    UI.gameObject.SetActive(true);
                    HUDs.Add(UI);
                    return UI;
                };
            }
        }


        /// <summary>
        /// 从池子获取一个HUD显示
        /// </summary>
        /// <param name="initData">HUD初始化数据</param>
        /// <returns>HUD</returns>
        public UIDisplay ShowHUD(params object[] initData)
        {
            // A reused instance comes back inactive from FunClear, so the SetActive(true) below is
            // what shows it again.
            InitHudPoolIfNecessary();

            //第一步：加载资源
            var UI =  HUDPools[uiName].New();

            //第二步：绑定UI显示类型
            SetUILayers(UI, (showTypeUI) => { showTypeUI.gameObject.SetActive(false); });
            //添加消息回调
            UIFrameMessage.Get.uiMessageAction += UI.uiLife.OnMessage;
            //第三步：UI数据初始化与事件回调构造
            UI.uiLife?.OnInitData(initData);
            UI.uiLife?.OnDisplay();
            UI.gameObject.SetActive(true);
            UIFrame.Log("ShowHUD显示成功！", UI.name, LogSystem.UIDisplay);
            return UI;
        }

        /// <summary>
        /// HUD关闭
        /// </summary>
        /// <param name="HUD">HUD</param>
        public void CloseHud(UIDisplay HUD)
        {
            // The HUD must belong to the currently bound name. Its pool is looked up by uiName,
            // and the dictionary indexer throws if ShowHUD never created that pool. Recycle
            // ignores a null HUD.
            HUDPools[uiName].Recycle(HUD);
        }

        /// <summary>
        /// HUD关闭全部
        /// </summary>
        public void CloseAllHuds()
        {
            // Destroys every HUD ever created for any name, including free ones still sitting in
            // pools. Clearing HUDPools afterwards makes the next ShowHUD build a fresh pool and
            // load new instances.
            foreach (var hud in HUDs)
            {
                if (hud != null) UIFrameMessage.Get.uiMessageAction -= hud.uiLife.OnMessage;
                UnityEngine.Object.Destroy(hud?.gameObject);
            }
            HUDs.Clear();
            HUDPools.Clear();
        }
        #endregion

        //-----显示UI模块
        public void ShowUI(params object[] initData)
        {
            UIDisplay UI = null;
            //第一步：加载UI
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                //不是第一次加载UI资源

                //第一步：重新加载UI资源
                ReloadUIAssets(ref UI, () => { UI.uiLife?.OnHide(); UIFrame.Log("UI " + uiName + " 为焦点对象，正在隐藏" + UI.name + "！", UI.name, LogSystem.UIDisplay); });

                //第二步：UI数据初始化与事件回调构造
                if (UI.uiLife != null) { UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage; UIFrameMessage.Get.uiMessageAction += UI.uiLife.OnMessage; }
                UI.uiLife?.OnInitData(initData); UI.uiLife?.OnDisplay(); UIFrame.Log("UI重复显示成功！", UI.name, LogSystem.UIDisplay);

            }
            else
            {
                //是第一次加载UI资源
                //第一步：加载UI资源
                FirstLoadUIAssets(uiAssetName, uiName, ref UI, () => { UI.uiLife?.OnHide(); UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage; UIFrame.Log("UI " + uiName + " 为焦点对象，正在隐藏" + UI.name + "！", UI.name, LogSystem.UIDisplay); });

                //第二步：UI数据初始化与事件回调构造
                if (UI.uiLife != null)
                {
                    // First-load path: subscribe, initialize, display, then bind control
                    // listeners.
                    UIFrameMessage.Get.uiMessageAction += UI.uiLife.OnMessage;
                    UI.uiLife?.OnInitData(initData);
                    UI.uiLife?.OnDisplay();
                    UIFrame.Log("UI首次显示成功！", UI.name, LogSystem.UIDisplay);
                    // Listeners are attached only here, once per loaded instance; binding again on
                    // the reload path would add a second listener to each control.
                    uiEvent.AddComponentsListener(UI);
                }
                else
                {
                    // Without a lifecycle script, nothing is subscribed and no listeners are
                    // bound; only this message is written.
                    Debug.Log("未检测到UI的生命周期脚本！");
                }


            }

        }
        //-----关闭UI模块
        public void HideUI()
        {
            // Does nothing if the bound name was never loaded. The callback runs OnHide, schedules
            // the next-frame front-desk step and then unsubscribes OnMessage.
            UIDisplay UI = null;
            //第一步：加载UI
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                //隐藏UI资源
                HideUIAssets(UI, () =>
                {
                    //第一步：UI数据构造：回调方法类
                    UI.uiLife?.OnHide();
                    //第二步：构造资源表现逻辑
                    OnFrontDesk();
                    UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage;
                    UIFrame.Log("UI隐藏完成！", UI.name, LogSystem.UIDisplay);
                });
                
            }
        }
        //-----销毁UI模块
        public void DestroyUI()
        {
            // Does nothing if the bound name was never loaded. The callback clears the control
            // listeners and the message subscription, calls OnDestroyUI and then schedules the
            // front-desk step.
            UIDisplay UI = null;
            //第一步：加载UI
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                //隐藏UI资源
                DestroyUIAssets(UI, () =>
                {
                    //第一步：UI数据构造：回调类
                    uiEvent.RemoveComponentsListener(UI);
                    UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage;
                    UI.uiLife?.OnDestroyUI();
                    //第二步：构造资源表现逻辑
                    OnFrontDesk();
                    UIFrame.Log("UI销毁完成！", UI.name, LogSystem.UIDisplay);
                });
            }
        }

        public void OnFrontDesk()
        {
            // The coroutine runs on this behavior, so the framework GameObject must be active for
            // the step to happen.
            StartCoroutine(FrontDeskNextFrame());
        }

        /// <summary>
        /// 下一帧将UI置为前台
        /// </summary>
        private System.Collections.IEnumerator FrontDeskNextFrame()
        {
            // Waits one frame, so the front-desk step runs on the frame after the hide or destroy
            // callback.
            yield return null;
            UIDisplay UI = null;
            // The log is written only when OnFrontDeskUIAssets returns true and has filled UI.
            if (this.OnFrontDeskUIAssets(ref UI))
            {
                UIFrame.Log("UI置为前台！", UI.name, LogSystem.UIDisplay);
            }
        }

        //-----不同AE动效管理模块
        public void ShowAE(System.Action action = null)
        {
            UIDisplay UI = null;
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(this.uiName, out UI))
            {
                // The action is only passed along, and the log is written as soon as OnOpenAE
                // returns.
                UI.uiLife?.OnOpenAE(action);
                UIFrame.Log("UI显示动效执行完毕！", UI.name, LogSystem.UIDisplay);
            }
        }
        //-----销毁UI模块
        public void DestoryAllUI(System.Action action = null)
        {
            // The loop walks a copy of allUIDict, so entries removed during destruction do not
            // break the enumeration.
            UIDisplay UI = null;
            //第一步：加载UI
            foreach (var item in new Dictionary<string, UIDisplay>(UIFrameRuntime.Get.frameStore.allUIDict))
            {
                UI = UIFrameRuntime.Get.frameStore.allUIDict[item.Key];
                DestroyUIAssets(UI, () =>
                {
                    //第一步：UI数据构造：回调类
                    uiEvent.RemoveComponentsListener(UI);
                    UIFrameMessage.Get.uiMessageAction -= UI.uiLife.OnMessage;
                    UI.uiLife?.OnDestroyUI();
                    //第二步：构造资源表现逻辑
                    OnFrontDesk();
                    UIFrame.Log("UI销毁完成！", UI.name, LogSystem.UIDisplay);
                });
            }
        }

        public void CloseAE(System.Action action = null)
        {
            UIDisplay UI = null;
            //第一步：加载UI
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                UI.uiLife?.OnCloseAE(action);
                UIFrame.Log("UI关闭动效执行完毕！", UI.name, LogSystem.UIDisplay);
            }
        }

        public void UpdateUI(params object[] updateData)
        {
            UIDisplay UI = null;
            //第一步：加载UI
            if (UIFrameRuntime.Get.frameStore.TryReadToAllStore(uiName, out UI))
            {
                // Does nothing if the bound name was never loaded.
                UI.uiLife?.OnUpdate(updateData);
                UIFrame.Log("UI界面刷新执行完毕！", UI.name, LogSystem.UIDisplay);
            }
        }
    }
}
