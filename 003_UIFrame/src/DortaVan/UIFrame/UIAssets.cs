using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// UI组件基类
    /// </summary>
    public class UIAssets
    {
    }

}
