/*
 * Forwards drag and scroll events that land on this object to a chosen ScrollRect. An EventTrigger
 * handles every pointer event type, so the event system stops at this object, and a scroll view
 * above it would otherwise not move when the user drags here. Start registers one trigger entry
 * per event type. Each entry casts the event data to PointerEventData and calls the matching
 * ScrollRect handler.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(EventTrigger))]
public class PropagateScrollEvent : MonoBehaviour
{
    /// <summary>
    /// Read when each event arrives, not when Start runs, so it must be set before the first drag.
    /// Reassigning it later redirects every entry.
    /// </summary>
    public ScrollRect scrollView;
    
    void Start()
    {
        var eventTrigger = GetComponent<EventTrigger>();

        // drag
        var entryBeginDrag = new EventTrigger.Entry();
        entryBeginDrag.eventID = EventTriggerType.BeginDrag;
        entryBeginDrag.callback.AddListener((data) => { scrollView.OnBeginDrag((PointerEventData) data); });
        eventTrigger.triggers.Add(entryBeginDrag);

        // drag
        var entryDrag = new EventTrigger.Entry();
        entryDrag.eventID = EventTriggerType.Drag;
        entryDrag.callback.AddListener((data) => { scrollView.OnDrag((PointerEventData) data); });
        eventTrigger.triggers.Add(entryDrag);

        // drag
        var entryEndDrag = new EventTrigger.Entry();
        entryEndDrag.eventID = EventTriggerType.EndDrag;
        entryEndDrag.callback.AddListener((data) => { scrollView.OnEndDrag((PointerEventData) data); });
        eventTrigger.triggers.Add(entryEndDrag);

        // drag
        var entryInitializePotentialDrag = new EventTrigger.Entry();
        entryInitializePotentialDrag.eventID = EventTriggerType.InitializePotentialDrag;
        entryInitializePotentialDrag.callback.AddListener((data) =>
        {
            scrollView.OnInitializePotentialDrag((PointerEventData) data);
        });
        eventTrigger.triggers.Add(entryInitializePotentialDrag);
        
        // scroll
        var entryScroll = new EventTrigger.Entry();
        entryScroll.eventID = EventTriggerType.Scroll;
        entryScroll.callback.AddListener((data) => { scrollView.OnScroll((PointerEventData) data); });
        eventTrigger.triggers.Add(entryScroll);
    }
}
