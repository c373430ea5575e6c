using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Recycling vertical list: a few copies of the item prefab under the ScrollRect's content are
/// moved and refilled through the callback as the view scrolls over dataCount rows.
/// </summary>
public class InfinityScrollList
{
    public ScrollRect m_scrollView;
    private readonly List<RectTransform> items = new();
    private int[] shown = new int[0];
    private int dataCount;
    private float step;
    private Action<Transform, int> setItem;

    public InfinityScrollList(ScrollRect scrollView)
    {
        m_scrollView = scrollView;
        m_scrollView.onValueChanged.AddListener(v => Refresh());
    }

    /// <summary>
    /// cacheCount copies at most are made; rows are itemPrefab's height plus spacing apart.
    /// </summary>
    public void Init(GameObject itemPrefab, int cacheCount, int count, float spacing, Action<Transform, int> setItemCallback)
    {
        ForceClearAll();
        dataCount = count;
        setItem = setItemCallback;
        step = itemPrefab.GetComponent<RectTransform>().sizeDelta.y + spacing;
        var content = m_scrollView.content;
        content.sizeDelta = new Vector2(content.sizeDelta.x, count * step);
        for (int i = 0; i < Math.Min(cacheCount, count); i++)
        {
            var go = UnityEngine.Object.Instantiate(itemPrefab, content);
            go.SetActive(true);
            items.Add(go.GetComponent<RectTransform>());
        }
        shown = new int[items.Count];
        Array.Fill(shown, -1);
        Refresh();
    }

    /// <summary>
    /// Row idx is shown by copy idx % copies; only copies whose row changed are refilled.
    /// </summary>
    public void Refresh()
    {
        if (items.Count == 0) return;
        int first = step > 0 ? (int)Math.Floor(m_scrollView.content.anchoredPosition.y / step) : 0;
        first = Math.Clamp(first, 0, dataCount - items.Count);
        for (int idx = first; idx < first + items.Count; idx++)
        {
            int k = idx % items.Count;
            if (shown[k] == idx) continue;
            shown[k] = idx;
            items[k].anchoredPosition = new Vector2(items[k].anchoredPosition.x, -idx * step);
            setItem(items[k], idx);
        }
    }

    public void ForceClearAll()
    {
        foreach (var item in items)
        {
            if (item != null) UnityEngine.Object.Destroy(item.gameObject);
        }
        items.Clear();
        shown = new int[0];
        dataCount = 0;
    }
}
