/*
 * Splits one row rectangle into three side-by-side cells of full row height: a fixed 30-wide index
 * cell, a target cell, and a components cell about twice as wide, separated by padding.
 */
using UnityEngine;

namespace DortaVan.Hotfix
{
    public class UIEditorGUILayout
    {
        public float padding { get; set; } = 10.0f;

        public static Rect targetTampRect { get; set; }

        public Rect defaultRect { get; set; }

        public float width { get; set; }

        private float indexWidth { get; set; } = 30.0f;

        /// <summary>
        /// With width 340: (340-30-10)/3 = 100, so target spans x+40 to x+140 and components x+150
        /// to x+340, ending exactly at x+width.
        /// </summary>
        private float targetWidth => (width - indexWidth - padding) / 3.0f;

        private float componentsWidth => targetWidth * 2f;

        public UIEditorGUILayout(Rect defaultRect, float width)
        {
            this.defaultRect = defaultRect;
            this.width = width;
        }

        public Rect indexRect => new Rect(defaultRect.x, defaultRect.y, indexWidth, defaultRect.height);

        public Rect targetRect => new Rect(defaultRect.x + padding + indexWidth, defaultRect.y, targetWidth, defaultRect.height);

        public Rect componentsRect => new Rect(defaultRect.x + padding * 2.0f + indexWidth + targetWidth, defaultRect.y, componentsWidth - padding, defaultRect.height);
    }
}
