/*
 * Keeps the screens the frame currently holds: for each WrapperType, a pair of a name-keyed
 * dictionary and a stack, plus allUIDict across every layer. InitStoreDate must run before any
 * lookup, and ReadStore is how derived code fetches a layer's pair.
 */
using System.Collections.Generic;
using UnityEngine;
namespace DortaVan.UIFrame
{
    public class UIFrameStore
    {
        /// <summary>
        /// Keyed by GameObject name, so two screens with the same name in different layers share
        /// one entry.
        /// </summary>
        public Dictionary<string, UIDisplay> allUIDict;
        public Dictionary<WrapperType, (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack)> uiStoreDict;
        #region 存储类型实例化
        /// <summary>
        /// These fields hold the same dictionary and stack objects as the matching uiStoreDict
        /// entries, because the tuples copy references.
        /// </summary>
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) fixationMate;
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) fullScreenMate;
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) informMate;
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) dialogMate;
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) awardMate;
        public (Dictionary<string, UIDisplay>, Stack<UIDisplay>) hudMate;
        #endregion
        /// <summary>
        /// Calling this again replaces every collection and drops all stored screens; each of the
        /// six WrapperType members gets an entry.
        /// </summary>
        public void InitStoreDate()
        {
            uiStoreDict = new Dictionary<WrapperType, (Dictionary<string, UIDisplay>, Stack<UIDisplay>)>();

            fixationMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());
            fullScreenMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());
            informMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());
            dialogMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());
            awardMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());

            allUIDict = new Dictionary<string, UIDisplay>();

            uiStoreDict.Add(WrapperType.Award, awardMate);
            uiStoreDict.Add(WrapperType.Dialog, dialogMate);
            uiStoreDict.Add(WrapperType.inform, informMate);
            uiStoreDict.Add(WrapperType.Fixation, fixationMate);
            uiStoreDict.Add(WrapperType.FullScreen, fullScreenMate);

            hudMate = new(new Dictionary<string, UIDisplay>(), new Stack<UIDisplay>());
            uiStoreDict.Add(WrapperType.HUD, hudMate);
        }


        /// <summary>
        /// Fails only for a WrapperType value outside the declared members, such as a cast integer,
        /// because InitStoreDate registers all six.
        /// </summary>
        protected bool ReadStore(WrapperType wrapperType, out (Dictionary<string, UIDisplay> dict, Stack<UIDisplay> stack) readStore)
        {
            if (uiStoreDict.TryGetValue(wrapperType, out readStore))
            {
                return true;
            }
            else
            {
                Debug.LogWarning($" UIFrame 未找到相应的 WrapperType 存储位置 -- 类型：[{wrapperType}】！");
                return false;
            }
        }
    }
}
