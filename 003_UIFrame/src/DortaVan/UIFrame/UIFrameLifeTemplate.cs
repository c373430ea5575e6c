/*
 * Minimal concrete lifecycle script: OnDisplay is empty and the other hooks keep the base
 * defaults.
 */
using UnityEngine;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// 
    /// UI框架底层执行逻辑系统
    /// </summary>
    /// 
    public class UIFrameLifeTemplate : IUIDisplayLife
    {

        public override void OnDisplay()
        {
        }
    }
}
