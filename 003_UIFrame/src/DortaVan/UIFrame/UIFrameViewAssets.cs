/*
 * Instantiates a screen through VALVIVOAssetsLoad, renames the instance to the screen name, takes
 * its UIDisplay, registers it in the runtime store and activates it; DestroyUI destroys the
 * screen's GameObject.
 */
using DortaVan.Hotfix;
using UnityEngine;
namespace DortaVan.UIFrame
{
    public class UIFrameViewAssets : IUIFrameViewAssets
    {
        public bool LoadUI(string assetsName, string uiName, ref UIDisplay UI)
        {
            //根据资源路径，将资源加载到内存中并进行实例化
            GameObject go = VALVIVOAssetsLoad.LoadGameObject(assetsName);
            //修改gameObject名称
            go.name = uiName;
            //获取UI显示层组件
            UI = go.GetComponent<UIDisplay>();
            //添加至UIDispaly缓存器
            UIFrameRuntime.Get.frameStore.TryAddToStore(UI);
            //设置UI激活状态
            go.gameObject.SetActive(true);
            return true;
        }




        public void DestroyUI(string uiName, UIDisplay UI)
        {
            // Object.Destroy defers the removal to the end of the current frame.
            GameObject.Destroy(UI.gameObject);
        }
    }
}
