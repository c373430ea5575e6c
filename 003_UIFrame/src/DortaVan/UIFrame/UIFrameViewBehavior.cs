/*
 * Gives derived MonoBehaviours the view steps for a screen's life. These steps load or reactivate
 * a screen, attach it to its layer through SetUILayers, hide or destroy it through the store, and
 * bring the topmost remaining screen forward. The store decides which screens a hide or destroy
 * affects, and the callbacks here deactivate or destroy each of them. Exceptions in each step are
 * caught and logged as warnings.
 */
using UnityEngine;
namespace DortaVan.UIFrame
{
    public class UIFrameViewBehavior : MonoBehaviour
    {
        /// <summary>
        /// 组件：UI加载资源显示层接口
        /// </summary>
        IUIFrameViewAssets uiAssets = new UIFrameViewAssets();
        /// <summary>
        /// 组件：UI加载层级类型显示层接口
        /// </summary>
        IUIFrameViewLayer uiLayers = new UIFrameViewLayer();
       
        /// <summary>
        /// 打开UI
        /// </summary>
        /// <param name="assetsName"></param>
        /// <param name="uiName"></param>
        protected void LoadAssets(string assetsName, string uiName, ref UIDisplay UI)
        {
            uiAssets.LoadUI(assetsName, uiName, ref UI);
        }
        /// <summary>
        /// 打开一个从未打开的UI资源
        /// </summary>
        /// <param name="assetsName"></param>
        /// <param name="uiName"></param>
        /// <param name="showTypeBack">如果是队列优雅假装关闭</param>
        protected void FirstLoadUIAssets(string assetsName, string uiName, ref UIDisplay UI, System.Action showTypeBack)
        {
            try
            {
                //设置ui资源
                uiAssets.LoadUI(assetsName, uiName, ref UI);
                //UI添加至显示层
                SetUILayers(UI, (UIDisplay showTypeUI) =>
                {   //关闭队列需要隐藏的ui
                    showTypeUI.gameObject.SetActive(false);
                });
            }
            catch (System.Exception)
            {
                Debug.LogWarning($" UIFrame UI资源加载失败 Code:1 -- UI：{assetsName}！");
            }
        }

        /// <summary>
        /// 打开一个已经使用过的UI资源
        /// </summary>
        /// <param name="UI"></param>
        /// <param name="showTypeBack">如果是队列优雅假装关闭</param>
        protected void ReloadUIAssets(ref UIDisplay UI, System.Action showTypeBack)
        {
            // The screen is reactivated before it is stored and layered again; a screen hidden
            // earlier is still found in allUIDict.
            try
            {
                //设置UI激活状态
                UI.gameObject.SetActive(true);
                UIFrameRuntime.Get.frameStore.TryAddToStore(UI);
                //UI添加至显示层
                SetUILayers(UI, (UIDisplay showTypeUI) =>
                {   //关闭队列需要隐藏的ui
                    showTypeUI.gameObject.SetActive(false);
                });
            }
            catch (System.Exception)
            {
                Debug.LogWarning($" UIFrame UI资源加载失败 Code:2-- UI：{UI.name}！");
            }
        }
        /// <summary>
        /// 资源UI重载以及依赖组件更新
        /// 包括 ：打开【资源加载类型】；打开【穿透类型】；打开【显示类型】；打开【动画类型】；打开【背景类型】
        /// </summary>
        /// <param name="UI"></param>
        /// <param name="showTypeBack"></param>
        protected void SetUILayers(UIDisplay UI, System.Action<UIDisplay> showTypeBack)
        {
            try
            {
                uiLayers.SetWrapperType(UI.wrapperType, UI);
                uiLayers.SetShowType(UI.wrapperType, UI.showType, UI, showTypeBack);
                uiLayers.SetPierceType(UI.pierceType, UI);
                uiLayers.SetAnimationType(UI.animationType, UI);
                uiLayers.SetBackGroundType(UI.backGroundType, UI.backGroundColor, UI);
            }
            catch (System.Exception e)
            {
                Debug.LogWarning($" UIFrame UI层级刷新失败 -- UI：{UI.name}！{e}");
            }
        }

        /// <summary>
        /// For a Queue screen the store also pops the screens above it, so queueCallBack and a
        /// deactivation run once for each popped screen, not just for UI.
        /// </summary>
        protected void HideUIAssets(UIDisplay UI, System.Action queueCallBack)
        {
            try
            {
                //操作者处理
                //处理器处理
                UIFrameRuntime.Get.frameStore.TryRemoveToStore(UI, (UIDisplay queueUI) =>
                {
                    queueCallBack?.Invoke();
                    queueUI.gameObject.SetActive(false);
                });

            }
            catch (System.Exception)
            {
                Debug.LogWarning($" UIFrame UI资源加载失败 Code:2-- UI：{UI.name}！");
            }
        }

        /// <summary>
        /// Works like HideUIAssets, but each affected screen's GameObject is destroyed and its name
        /// leaves allUIDict.
        /// </summary>
        protected void DestroyUIAssets(UIDisplay UI, System.Action queueCallBack)
        {
            try
            {
                //操作者处理
                UIFrameRuntime.Get.frameStore.TryDestroyToStore(UI, (UIDisplay queueUI) =>
                {
                    queueCallBack?.Invoke();
                    uiAssets.DestroyUI(queueUI.name, queueUI);
                });

            }
            catch (System.Exception)
            {
                Debug.LogWarning($" UIFrame UI资源加载失败 Code:2-- UI：{UI.name}！");
            }
        }



        /// <summary>
        /// 显示最前面的UI资源
        /// </summary>
        /// <param name="UI"></param>
        /// <returns></returns>
        public bool OnFrontDeskUIAssets(ref UIDisplay UI)
        {
            if (TryGetFrontUI(UIFrameRuntime.Get.award.transform, ref UI))
            {
                RestUIType(UI); UI.uiLife?.OnFrontDesk();
                return true;
            }
            if (TryGetFrontUI(UIFrameRuntime.Get.dialog.transform, ref UI))
            {
                RestUIType(UI); UI.uiLife?.OnFrontDesk();
                return true;
            }
            if (TryGetFrontUI(UIFrameRuntime.Get.inform.transform, ref UI))
            {
                RestUIType(UI); UI.uiLife?.OnFrontDesk();
                return true;
            }
            if (TryGetFrontUI(UIFrameRuntime.Get.fullScreen.transform, ref UI))
            {
                RestUIType(UI); UI.uiLife?.OnFrontDesk();
                return true;
            }
            if (TryGetFrontUI(UIFrameRuntime.Get.fixation.transform, ref UI))
            {
                RestUIType(UI); UI.uiLife?.OnFrontDesk();
                return true;
            }

            UIFrameRuntime.Get.backWall.Item1.gameObject.SetActive(false);
            return false;

            // Reapplies only the backdrop-related settings, which moves the shared backdrop under
            // this screen without reparenting or reordering the screen.
            void RestUIType(UIDisplay UI)
            {
                uiLayers.SetPierceType(UI.pierceType, UI);
                uiLayers.SetAnimationType(UI.animationType, UI);
                uiLayers.SetBackGroundType(UI.backGroundType, UI.backGroundColor, UI);
            }
        }

        /// <summary>
        /// Walks children from last to first, because later siblings draw on top, and skips
        /// inactive ones and the backdrop by name. For children A (active), backWall, B (inactive),
        /// it skips B and backWall and returns A. UI is set to null when an active child lacks a
        /// UIDisplay.
        /// </summary>
        internal static bool TryGetFrontUI(Transform transform, ref UIDisplay UI)
        {
            bool success = false;
            for (int i = transform.childCount - 1; i >= 0; i--)
            {
                if (transform.GetChild(i).gameObject.activeSelf && transform.GetChild(i).gameObject.name != UIFrameRuntime.Get.backWall.Item1.gameObject.name)
                {
                    if (transform.GetChild(i).TryGetComponent<UIDisplay>(out UI))
                    {
                        success = true;
                        return success;
                    }
                }
            }
            return success;
        }
    }
}
