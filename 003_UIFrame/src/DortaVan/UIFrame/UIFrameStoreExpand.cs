/*
 * Stores and releases screens according to their ShowType: Standard screens go into their layer's
 * dictionary, Queue screens onto their layer's stack, and every added screen into allUIDict.
 * Removing a Queue screen also takes out every screen stacked above it. Callers pass callbacks
 * that run once for each affected screen, and the view layer uses them to hide or destroy those
 * screens. Hiding keeps a screen in allUIDict so it can be found again; only TryDestroyToStore
 * removes it from there.
 */
using System;
using System.Collections.Generic;
namespace DortaVan.UIFrame
{
    /// <summary>
    /// Adds and removes screens by ShowType. Focussing screens are stored by name only, so only their
    /// callback runs.
    /// </summary>
    public class UIFrameStoreExpand : UIFrameStore
    {
        /// <summary>
        /// Builds the collections here so the store can be used as soon as it is constructed.
        /// </summary>
        public UIFrameStoreExpand()
        {
            InitStoreDate();
        }
        /// <summary>
        /// 添加UI至缓存器
        /// </summary>
        /// <param name="UI"></param>
        public bool TryAddToStore(UIDisplay UI, Action succeedBack = null)
        {
            bool success = false;

            //尝试提取缓存结构体数据
            //参数：结构体数据
            //     存储结构体数据的变量 
            (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack) readStore = new();

            if (ReadStore(UI.wrapperType, out readStore))
            {
                switch (UI.showType)
                {
                    case ShowType.Focussing: success = AddFocussing(); break;
                    case ShowType.Standard: success = AddStandard(); break;
                    case ShowType.Queue: success = AddQueue(); break;
                }
            }
            return success;

            #region 内部方法
            // A focussing screen goes into allUIDict only, so that hide and destroy find it; its
            // layer store is left to SetShowType.
            bool AddFocussing()
            {
                //这里这么写是因为第一个UI显示时，焦点类型无法直接读取，因为Store还没存储数据
                allUIDict.TryAdd(UI.name, UI);
                succeedBack?.Invoke();
                UIFrame.Log($"尝试将【焦点类型】UI添加至存储管理器成功", UI, LogSystem.Store);
                return true;
            }


            // TryAdd keeps the first screen registered under a name, so adding a second object
            // with the same name leaves the old one in both dictionaries and still reports
            // success.
            bool AddStandard()
            {
                try
                {
                    // A screen shown again after a hide goes back into its layer dict.
                    readStore.dict.TryAdd(UI.name, UI);
                    allUIDict.TryAdd(UI.name, UI);
                    succeedBack?.Invoke();
                    UIFrame.Log($"尝试将【标准类型】UI添加至存储管理器成功", UI, LogSystem.Store);
                    return true;
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试将【标准类型】UI添加至存储管理器失败! {e}", UI, LogSystem.Store);
                    return false;
                }
            }


            // A screen already on the stack is not moved, so re-adding one that was never removed
            // leaves it at its current depth.
            bool AddQueue()
            {
                try
                {
                    // A screen shown again after a hide goes back on top of the stack.
                    if (!readStore.stack.Contains(UI)) readStore.stack.Push(UI);
                    allUIDict.TryAdd(UI.name, UI);
                    succeedBack?.Invoke();
                    UIFrame.Log($"尝试将【队列类型】UI添加至存储管理器成功", UI, LogSystem.Store);
                    return true;
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试将【队列类型】UI添加至存储管理器失败! {e}", UI, LogSystem.Store);
                    return false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 从缓存器中移除UI
        /// </summary>
        /// <param name="UI"></param>
        /// <returns></returns>
        public bool TryRemoveToStore(UIDisplay UI, Action<UIDisplay> succeedBack = null)
        {
            bool success = false;

            //尝试提取缓存结构体数据
            //参数：结构体数据
            //     存储结构体数据的变量 
            (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack) readStore = new();

            if (ReadStore(UI.wrapperType, out readStore))
            {
                switch (UI.showType)
                {
                    case ShowType.Focussing: success = RemoveFocussing(); break;
                    case ShowType.Standard: success = RemoveStandard(); break;
                    case ShowType.Queue: success = RemoveQueue(); break;
                }
            }
            return success;

            #region 内部方法
            // Nothing is removed here, because a focussing screen is never placed in a layer
            // store; the callback just receives the screen.
            bool RemoveFocussing()
            {
                succeedBack?.Invoke(UI);
                UIFrame.Log($"尝试将【焦点类型】从存储管理器中移除成功！", UI, LogSystem.Store);
                return true;
            }

            // Dictionary.Remove returns false for an absent name without throwing, so removing a
            // screen that is not stored still reports success.
            bool RemoveStandard()
            {
                try
                {
                    readStore.dict.Remove(UI.name);
                    succeedBack?.Invoke(UI);
                    UIFrame.Log($"尝试将【标准类型】从存储管理器中移除成功！", UI, LogSystem.Store);
                    return true;
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试将【标准类型】从存储管理器中移除失败! {e}", UI, LogSystem.Store);
                    return false;
                }
            }

            // Pops from the top down to and including the target. With stack A, B, C (C on top),
            // removing B pops C and then B, calls succeedBack for both, and leaves A.
            bool RemoveQueue()
            {
                try
                {
                    if (readStore.stack.Contains(UI))
                    {
                        InsideRemove();
                        UIFrame.Log($"尝试将【队列类型】从存储管理器中移除成功！", UI, LogSystem.Store);
                        return true;
                    }
                    else
                    {
                        UIFrame.LogError($"尝试将【队列类型】从存储管理器中移除，但是并未在队列中找到！", UI, LogSystem.Store);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试将【队列类型】从存储管理器中移除失败! {e}", UI, LogSystem.Store);
                    return false;
                }

                void InsideRemove()
                {
                    UIDisplay uidi = readStore.stack.Pop();
                    succeedBack?.Invoke(uidi);
                    // Ends at the first popped screen with the target's name, so the recursion
                    // depth equals the number of screens popped.
                    if (uidi.name != UI.name)
                    {
                        InsideRemove();
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 从缓存器中完全移除UI
        /// </summary>
        /// <param name="UI"></param>
        /// <returns></returns>
        public bool TryDestroyToStore(UIDisplay UI, Action<UIDisplay> succeedBack = null)
        {
            // Wraps the caller's callback so that screens popped above the target also leave
            // allUIDict; the target's own entry is removed last. Destroying B from stack A, B, C
            // removes C from allUIDict, calls back for C and then B, and finally removes B. The &&
            // skips that final removal when TryRemoveToStore fails, and the result is false if the
            // name was not in allUIDict.
            if (TryRemoveToStore(UI, u => { if (u.name != UI.name) allUIDict.Remove(u.name); succeedBack?.Invoke(u); }) && allUIDict.Remove(UI.name))
            {
                UIFrame.Log($"尝试从缓存器中完全移除数据成功!", UI, LogSystem.Store);
                return true;
            }

            UIFrame.LogError($"尝试从缓存器中完全移除数据失败!", UI, LogSystem.Store);
            return false;
        }



        /// <summary>
        /// 从缓存器中移除UI
        /// </summary>
        /// <param name="wrapperType"></param>
        /// <returns></returns>
        public bool TryRemoveToTypeStore(WrapperType wrapperType, Action<UIDisplay> succeedBack = null)
        {
            bool success = false;

            //尝试提取缓存结构体数据
            //参数：结构体数据
            //     存储结构体数据的变量 
            (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack) readStore = new();

            if (ReadStore(wrapperType, out readStore))
            {
                try
                {
                    if (readStore.dict != null && readStore.dict.Count > 0)
                    {
                        foreach (var item in readStore.dict)
                        {
                            succeedBack?.Invoke(item.Value);
                        }
                        readStore.dict.Clear();
                    }

                    InsideRemove();

                    success = true;
                    UIFrame.Log($"尝试移除缓存器中类型的所有数据成功!", wrapperType, LogSystem.Store);
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试移除缓存器中{wrapperType}类型的所有数据失败! {e}", wrapperType, LogSystem.Store);
                    success = false;
                }

            }
            return success;

            #region 内部方法
            // Pops the top first, so stacked screens are reported newest to oldest.
            void InsideRemove()
            {
                //递归方法，检查层级有没有他人UI
                if (readStore.stack != null && readStore.stack.Count > 0)
                {
                    UIDisplay uidi = readStore.stack.Pop();
                    succeedBack?.Invoke(uidi);
                    InsideRemove();
                }
            }
            #endregion
        }
        /// <summary>
        /// 从总缓存器中获取UI
        /// </summary>
        /// <param name="uiName"></param>
        /// <param name="UI"></param>
        /// <returns></returns>
        public bool TryReadToAllStore(string uiName, out UIDisplay UI)
        {
            // A name missing from this dictionary is reported as an error.
            if (allUIDict.TryGetValue(uiName, out UI))
            {
                UIFrame.Log($"尝试从总存储管理器中获取UI成功！", uiName, LogSystem.Store);
                return true;
            }
            UIFrame.LogError($"尝试从总存储管理器中获取UI失败,因为缓存器中没有这个值！", uiName, LogSystem.Store);
            return false;
        }

        /// <summary>
        /// 尝试判断队列中是否存在
        /// </summary>
        /// <param name="UI"></param>
        /// <returns></returns>
        public bool TryContainsToQueueStore(UIDisplay UI)
        {
            bool success = false;

            //尝试提取缓存结构体数据
            //参数：结构体数据
            //     存储结构体数据的变量 
            (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack) readStore = new();

            if (ReadStore(UI.wrapperType, out readStore))
            {
                try
                {
                    success = readStore.stack.Contains(UI);
                }
                catch (Exception e)
                {
                    UIFrame.LogError($"尝试从缓存器中获取队列数据失败! {e}", UI, LogSystem.Store);
                    return false;
                }
            }
            return success;

        }
    }
}
