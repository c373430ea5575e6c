// Stands in for Unity's Transform and RectTransform: the object tree, local/world placement, UI rects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] internal Transform parentT;
        [NonSerialized] internal List<Transform> children = new();
        [SerializeField] Vector3 lp;
        [SerializeField] Quaternion lr = Quaternion.identity;
        [SerializeField] Vector3 ls = Vector3.one;

        public Vector3 localPosition { get => lp; set => lp = value; }
        public Quaternion localRotation { get => lr; set => lr = value; }
        public Vector3 localScale { get => ls; set => ls = value; }
        public Vector3 localEulerAngles { get => lr.eulerAngles; set => lr = Quaternion.Euler(value); }
        public Vector3 position { get => parentT == null ? lp : parentT.TransformPoint(lp); set => lp = parentT == null ? value : parentT.InverseTransformPoint(value); }
        public Quaternion rotation { get => parentT == null ? lr : parentT.rotation * lr; set => lr = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value; }
        /// <summary>
        /// Scales are multiplied axis by axis, ignoring rotation; Unity derives this value from the
        /// full matrix, so it can differ under a rotated parent with non-uniform scale.
        /// </summary>
        public Vector3 lossyScale => parentT == null ? ls : Vector3.Scale(parentT.lossyScale, ls);
        public Vector3 TransformPoint(Vector3 p) { var v = lp + lr * Vector3.Scale(ls, p); return parentT == null ? v : parentT.TransformPoint(v); }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            var v = Quaternion.Inverse(lr) * ((parentT == null ? p : parentT.InverseTransformPoint(p)) - lp);
            return new Vector3(ls.x != 0 ? v.x / ls.x : 0, ls.y != 0 ? v.y / ls.y : 0, ls.z != 0 ? v.z / ls.z : 0);
        }

        public Transform parent { get => parentT; set => SetParent(value, true); }
        public Transform root { get { var t = this; while (t.parentT != null) t = t.parentT; return t; } }
        public int childCount => children.Count;
        public Transform GetChild(int index) => index >= 0 && index < children.Count ? children[index] : throw new UnityException("Transform child out of bounds");
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == this) return;
            bool was = go.Live;
            var wp = position; var wr = rotation; var wsc = lossyScale;
            if (parentT != null) parentT.children.Remove(this); else EngineLoop.RemoveRoot(go);
            parentT = p;
            if (p != null) p.children.Add(this); else EngineLoop.AddRoot(go);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                var ps = p == null ? Vector3.one : p.lossyScale;
                ls = new Vector3(ps.x != 0 ? wsc.x / ps.x : 0, ps.y != 0 ? wsc.y / ps.y : 0, ps.z != 0 ? wsc.z / ps.z : 0);
            }
            if (was != go.Live) EngineLoop.Sync(go);
        }
        public int GetSiblingIndex() => parentT == null ? EngineLoop.roots.IndexOf(go) : parentT.children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            // A root object keeps its place here, whereas Unity reorders the scene's root objects.
            var list = parentT?.children; if (list == null) return;
            list.Remove(this);
            list.Insert(Math.Clamp(index, 0, list.Count), this);
        }
        public Transform Find(string n)
        {
            var t = this;
            foreach (var seg in n.Split('/'))
            {
                if (seg.Length == 0) continue;
                t = t.children.Find(c => c.go.name == seg);
                if (t == null) return null;
            }
            return t;
        }
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new(0.5f, 0.5f), anchorMax = new(0.5f, 0.5f), sizeDelta = new(100, 100), pivot = new(0.5f, 0.5f);
        /// <summary>
        /// This is simply the local position, whereas Unity measures it from the anchors' reference
        /// point, so the two differ when the anchors are away from the parent's pivot.
        /// </summary>
        public Vector2 anchoredPosition { get => localPosition; set => localPosition = new Vector3(value.x, value.y, localPosition.z); }
        public Vector2 offsetMin
        {
            get => anchoredPosition - Vector2.Scale(sizeDelta, pivot);
            set { var d = value - offsetMin; sizeDelta -= d; anchoredPosition += Vector2.Scale(d, Vector2.one - pivot); }
        }
        public Vector2 offsetMax
        {
            get => anchoredPosition + Vector2.Scale(sizeDelta, Vector2.one - pivot);
            set { var d = value - offsetMax; sizeDelta += d; anchoredPosition += Vector2.Scale(d, pivot); }
        }
        // A root Canvas covers the screen; a child's size adds its share of the parent's between its anchors.
        public Rect rect
        {
            get
            {
                var size = parentT == null && go.GetComponent<Canvas>() != null ? new Vector2(Screen.width, Screen.height)
                    : sizeDelta + Vector2.Scale(parentT is RectTransform p ? p.rect.size : Vector2.zero, anchorMax - anchorMin);
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }
    }
}
