/*
 * Turns pointer click, down, up, enter and drag events on a UI object into plain Action callbacks
 * that code assigns directly. Each handler passes the event data on, and does nothing while its
 * delegate is null.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

public class UIElementButton : MonoBehaviour,
    IPointerClickHandler, IDragHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler
{
    public Action<PointerEventData> onClick;
    public Action<PointerEventData> onPointerDown;
    public Action<PointerEventData> onPointerUp;
    public Action<PointerEventData> onPointerEnter;
    public Action<PointerEventData> onDrag;

    public void OnPointerClick(PointerEventData eventData)
    {
        onClick?.Invoke(eventData);
    }

    /// <summary>
    /// These handlers are explicit interface members, so unlike OnPointerClick they can be called
    /// only through their interfaces.
    /// </summary>
    void IDragHandler.OnDrag(PointerEventData eventData)
    {
        onDrag?.Invoke(eventData);
    }

    void IPointerDownHandler.OnPointerDown(PointerEventData eventData)
    {
        onPointerDown?.Invoke(eventData);
    }

    void IPointerEnterHandler.OnPointerEnter(PointerEventData eventData)
    {
        onPointerEnter?.Invoke(eventData);
    }

    void IPointerUpHandler.OnPointerUp(PointerEventData eventData)
    {
        onPointerUp?.Invoke(eventData);
    }
}
