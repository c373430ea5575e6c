// Stands in for UnityEngine.UI: controls keep their state and raise their events; nothing is drawn.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
        public RectTransform rectTransform => transform as RectTransform;
    }
    public class MaskableGraphic : Graphic { }
    public class Image : MaskableGraphic
    {
        [SerializeField] float m_FillAmount = 1f;
        public Sprite sprite;
        public float fillAmount { get => m_FillAmount; set => m_FillAmount = Mathf.Clamp01(value); }
    }
    public class Text : MaskableGraphic
    {
        [SerializeField] string m_Text = "";
        public virtual string text { get => m_Text; set => m_Text = value ?? ""; }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        public bool interactable = true;
        public Graphic targetGraphic;
        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
        // A CanvasGroup up the tree that is not interactable makes the control not interactable.
        public virtual bool IsInteractable()
        {
            if (!interactable) return false;
            for (var t = transform; t != null; t = t.parent)
            {
                var g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
            }
            return true;
        }
        public virtual void OnPointerDown(PointerEventData eventData) { }
        public virtual void OnPointerUp(PointerEventData eventData) { }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        [SerializeField] ButtonClickedEvent m_OnClick = new();
        public ButtonClickedEvent onClick { get => m_OnClick; set => m_OnClick = value; }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            m_OnClick.Invoke();
        }
    }

    public class Toggle : Selectable, IPointerClickHandler
    {
        [Serializable] public class ToggleEvent : UnityEvent<bool> { }
        [SerializeField] ToggleGroup m_Group;
        [SerializeField] bool m_IsOn;
        public ToggleEvent onValueChanged = new();
        public ToggleGroup group { get => m_Group; set => SetToggleGroup(value, true); }
        public bool isOn { get => m_IsOn; set => Set(value, true); }
        protected override void OnEnable() => SetToggleGroup(m_Group, false);
        protected override void OnDisable() => SetToggleGroup(null, false);
        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            if (m_Group != null) m_Group.UnregisterToggle(this);
            if (setMemberValue) m_Group = newGroup;
            if (newGroup != null && IsActive()) newGroup.RegisterToggle(this);
            if (newGroup != null && m_IsOn && IsActive()) newGroup.NotifyToggleOn(this);
        }
        // In an active group turning on turns the others off, and the last one on stays on.
        internal void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value) return;
            m_IsOn = value;
            // Unity's ToggleGroup also has allowSwitchOff, which lets the last toggle of a group
            // turn off. This stub has no such setting, so it always acts as if it were false and
            // keeps one toggle on.
            if (m_Group != null && m_Group.isActiveAndEnabled && IsActive() && (m_IsOn || !m_Group.AnyTogglesOn()))
            {
                m_IsOn = true;
                m_Group.NotifyToggleOn(this, sendCallback);
            }
            if (sendCallback) onValueChanged.Invoke(m_IsOn);
        }
        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive() || !IsInteractable()) return;
            isOn = !isOn;
        }
    }

    public class ToggleGroup : UIBehaviour
    {
        [NonSerialized] readonly List<Toggle> m_Toggles = new();
        protected override void Start() => EnsureValidState();
        protected override void OnEnable() => EnsureValidState();
        /// <summary>
        /// Unity's ToggleGroup throws an ArgumentException when the toggle is not registered in the
        /// group. This stub does not check and turns the others off anyway.
        /// </summary>
        public void NotifyToggleOn(Toggle toggle, bool sendCallback = true) { foreach (var t in m_Toggles.ToArray()) if (t != toggle) t.Set(false, sendCallback); }
        public void UnregisterToggle(Toggle toggle) => m_Toggles.Remove(toggle);
        public void RegisterToggle(Toggle toggle) { if (!m_Toggles.Contains(toggle)) m_Toggles.Add(toggle); }
        public bool AnyTogglesOn() => m_Toggles.Any(t => t.isOn);
        public void EnsureValidState()
        {
            if (!AnyTogglesOn() && m_Toggles.Count != 0) m_Toggles[0].isOn = true;
            var first = m_Toggles.FirstOrDefault(t => t.isOn);
            foreach (var t in m_Toggles.ToArray()) if (t.isOn && t != first) t.isOn = false;
        }
    }

    public class Slider : Selectable
    {
        [Serializable] public class SliderEvent : UnityEvent<float> { }
        [SerializeField] float m_Value;
        public SliderEvent onValueChanged = new();
        public virtual float value
        {
            get => m_Value;
            set
            {
                // Unity's Slider clamps to minValue..maxValue and rounds when wholeNumbers is set.
                // This stub has neither, so the value is always held in 0..1.
                float v = Mathf.Clamp01(value);
                if (m_Value == v) return;
                m_Value = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Scrollbar : Selectable
    {
        [Serializable] public class ScrollEvent : UnityEvent<float> { }
        [SerializeField] float m_Value;
        public ScrollEvent onValueChanged = new();
        public float value { get => m_Value; set { float v = Mathf.Clamp01(value); if (v == m_Value) return; m_Value = v; onValueChanged.Invoke(v); } }
    }

    // Scrolling moves the content; positions are read with the content anchored at the top-left of the view.
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler
    {
        [Serializable] public class ScrollRectEvent : UnityEvent<Vector2> { }
        public RectTransform content;
        [SerializeField] ScrollRectEvent m_OnValueChanged = new();
        public ScrollRectEvent onValueChanged { get => m_OnValueChanged; set => m_OnValueChanged = value; }
        [NonSerialized] Vector2 prevPosition;
        [NonSerialized] bool dragging, hasPrev;
        RectTransform View => transform as RectTransform;
        Vector2 Hidden => content == null ? Vector2.zero : Vector2.Max(Vector2.zero, content.rect.size - View.rect.size);
        public Vector2 normalizedPosition
        {
            get => content == null ? Vector2.zero : new(Hidden.x > 0 ? Mathf.Clamp01(-content.anchoredPosition.x / Hidden.x) : 0f, Hidden.y > 0 ? Mathf.Clamp01(1f - content.anchoredPosition.y / Hidden.y) : 1f);
            set { if (content != null) content.anchoredPosition = new Vector2(-Mathf.Clamp01(value.x) * Hidden.x, (1f - Mathf.Clamp01(value.y)) * Hidden.y); }
        }
        public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
        public virtual void OnBeginDrag(PointerEventData eventData) { if (IsActive()) dragging = true; }
        public virtual void OnEndDrag(PointerEventData eventData) => dragging = false;
        public virtual void OnDrag(PointerEventData eventData) { if (dragging && IsActive()) Move(eventData.delta); }
        /// <summary>
        /// Unity's ScrollRect moves the content by the wheel's scroll delta here. This stub ignores
        /// the event, so only drags move the content.
        /// </summary>
        public virtual void OnScroll(PointerEventData data) { }
        void Move(Vector2 d)
        {
            if (content != null) content.anchoredPosition += d;
        }
        void Clamp()
        {
            var p = content.anchoredPosition; var h = Hidden;
            content.anchoredPosition = new Vector2(Mathf.Clamp(p.x, -h.x, 0), Mathf.Clamp(p.y, 0, h.y));
        }
        // Like Unity, a moved content raises onValueChanged in the frame's late update.
        protected virtual void LateUpdate()
        {
            if (content == null) return;
            // Unity's default Elastic movement lets the content overshoot and spring back over
            // several frames, with inertia. Here it snaps back inside the bounds as soon as no
            // drag is under way.
            if (!dragging) Clamp();
            var pos = content.anchoredPosition;
            if (hasPrev && pos == prevPosition) return;
            bool fire = hasPrev; hasPrev = true; prevPosition = pos;
            if (fire) m_OnValueChanged.Invoke(normalizedPosition);
        }
    }

    public class InputField : Selectable, IPointerClickHandler
    {
        /// <summary>
        /// Unity's ContentType also has members such as Autocorrected, DecimalNumber and
        /// Alphanumeric. These values therefore do not line up with Unity's numbering.
        /// </summary>
        public enum ContentType { Standard, IntegerNumber, Password }
        public delegate char OnValidateInput(string text, int charIndex, char addedChar);
        [Serializable] public class EndEditEvent : UnityEvent<string> { }
        [Serializable] public class OnChangeEvent : UnityEvent<string> { }
        [SerializeField] string m_Text = "";
        public ContentType contentType;
        public EndEditEvent onEndEdit = new();
        public OnChangeEvent onValueChanged = new();
        public Graphic placeholder;
        [NonSerialized] public OnValidateInput onValidateInput;
        public string text { get => m_Text; set => SetText(value); }
        // Text set by code goes through the same validation as typed text.
        void SetText(string value)
        {
            value = (value ?? "").Replace("\n", "").Replace("\t", "");
            if (m_Text == value) return;
            var validator = onValidateInput ?? Validate;
            var s = "";
            for (int i = 0; i < value.Length; i++) { char c = validator(s, s.Length, value[i]); if (c != 0) s += c; }
            m_Text = s;
            onValueChanged.Invoke(m_Text);
        }
        char Validate(string text, int pos, char ch)
        {
            if (contentType != ContentType.IntegerNumber || (ch >= '0' && ch <= '9')) return ch;
            return ch == '-' && pos == 0 && !text.Contains('-') ? ch : '\0';
        }
        public virtual void OnPointerClick(PointerEventData eventData) { }
        public void ForceLabelUpdate() { }

        // Host side: types characters as a player would (each validated), then ends the edit.
        public void TypeText(string chars)
        {
            if (!IsActive() || !IsInteractable()) return;
            foreach (char ch in chars)
            {
                if (ch == '\b') { if (m_Text.Length > 0) { m_Text = m_Text[..^1]; onValueChanged.Invoke(m_Text); } continue; }
                char c = onValidateInput != null ? onValidateInput(m_Text, m_Text.Length, ch) : Validate(m_Text, m_Text.Length, ch);
                if (c == 0) continue;
                m_Text += c;
                onValueChanged.Invoke(m_Text);
            }
            onEndEdit.Invoke(m_Text);
        }
    }

    public class LayoutElement : UIBehaviour { }
    public class GridLayoutGroup : UIBehaviour { }
}
