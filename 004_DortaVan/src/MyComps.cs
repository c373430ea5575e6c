/*
 * Extends ScrollRect with two UnityEvents, serialized so they can be wired in the inspector, that
 * fire when a drag on the scroll view starts or ends.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class MyScrollEvent : UnityEvent { }

public class MyScroll : ScrollRect
{
    [SerializeField]
    private MyScrollEvent _onBeginDrag = new MyScrollEvent();
    public MyScrollEvent onBeginDrag { get { return _onBeginDrag; } set { _onBeginDrag = value; } }

    [SerializeField]
    private MyScrollEvent _onEndDrag = new MyScrollEvent();
    public MyScrollEvent onEndDrag { get { return _onEndDrag; } set { _onEndDrag = value; } }

    public override void OnBeginDrag(PointerEventData eventData)
    {
        base.OnBeginDrag(eventData);
        // Invoked after the base handling, so listeners run with the scroll view already in its
        // dragging state; a null assigned through the setter is skipped.
        onBeginDrag?.Invoke();
    }

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);
        onEndDrag?.Invoke();
    }
}
