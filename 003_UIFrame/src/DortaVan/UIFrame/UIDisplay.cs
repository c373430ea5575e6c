/*
 * Marks a UI prefab root for the framework. It holds the display options set in the Inspector
 * (wrapper, show, pierce, background and animation) and the list of bound GameObjects with their
 * components, which UIDisplayEvent walks to attach listeners. uiLife lazily finds the
 * IUIDisplayLife on the same object and points that script's UI back here.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DortaVan.UIFrame
{
    /// <summary>
    /// UI框架识别绑定菜单
    /// </summary>
    [DisallowMultipleComponent]
    public class UIDisplay : UIFrameViewBehavior
    {
        private IUIDisplayLife _uiLife;
        /// <summary>
        /// UI生命周期
        /// </summary>
        public IUIDisplayLife uiLife
        {
            get
            {
                // The lookup repeats on every access while no lifecycle component is found, so one
                // added later is still picked up.
                if (_uiLife == null)
                {
                    // 从UI对象上查找生命周期脚本并绑定
                    _uiLife = this.gameObject.GetComponent<IUIDisplayLife>();
                    // Stays null when the object has no IUIDisplayLife component; ShowUI reports it.
                    if (_uiLife != null) _uiLife.UI = this;

                }
                return _uiLife;
            }
        }

        //用户自定义
        public string uISingleName;
        public WrapperType wrapperType = WrapperType.Dialog;
        public ShowType showType = ShowType.Standard;
        public PierceType pierceType = PierceType.Impenetrate;
        public BackGroundType backGroundType = BackGroundType.Transparent;
        /// <summary>
        /// The default is fully transparent black, with alpha 0.
        /// </summary>
        public Color backGroundColor = new Color(0f, 0f, 0f, 0f);
        public AnimationType animationType = AnimationType.Manual;
        public Animation animation;
        public List<UIComponentElement> components;
        public object fileds { get; set; }


        #region GameObject和UI管理依赖

        public string name => this.gameObject.name;

        #endregion 
    }

    #region 序列化资源
    [Serializable]
    public class UIComponentElement
    {
        /// <summary>
        /// 绑定的对象
        /// </summary>
        [SerializeField] public GameObject target;
        /// <summary>
        /// 绑定的组件集合
        /// </summary>
        [SerializeField] public List<Component> componentList;
    }

    #endregion

}
