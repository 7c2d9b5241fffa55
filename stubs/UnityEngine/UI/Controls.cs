// Stand-in for the Unity engine: UnityEngine.UI controls. They hold their values and fire their
// UnityEvents when the value changes (or when the host/tests call the pointer handlers).
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
	{
		[SerializeField] bool m_Interactable = true;

		public bool interactable { get { return m_Interactable; } set { m_Interactable = value; } }

		public virtual bool IsInteractable()
		{
			for (Transform t = transform; t != null; t = t.parent)
			{
				foreach (CanvasGroup group in t.GetComponents<CanvasGroup>())
				{
					if (group.enabled && !group.interactable)
						return false;
					if (group.ignoreParentGroups)
						return m_Interactable;
				}
			}
			return m_Interactable;
		}

		public virtual void Select()
		{
			if (EventSystem.current != null && !EventSystem.current.alreadySelecting)
				EventSystem.current.SetSelectedGameObject(gameObject);
		}

		/// <summary>
		/// These handlers are empty here. In Unity a left press on an interactable selectable
		/// selects it, and the pointer handlers drive its colour or sprite transitions.
		/// </summary>
		public virtual void OnPointerDown(PointerEventData eventData) { }

		public virtual void OnPointerUp(PointerEventData eventData) { }

		public virtual void OnPointerEnter(PointerEventData eventData) { }

		public virtual void OnPointerExit(PointerEventData eventData) { }

		public virtual void OnSelect(BaseEventData eventData) { }

		public virtual void OnDeselect(BaseEventData eventData) { }
	}

	public class Button : Selectable, IPointerClickHandler, ISubmitHandler
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		[SerializeField] ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

		public ButtonClickedEvent onClick { get { return m_OnClick; } set { m_OnClick = value; } }

		void Press()
		{
			if (!IsActive() || !IsInteractable())
				return;
			m_OnClick.Invoke();
		}

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (eventData != null && eventData.button != PointerEventData.InputButton.Left)
				return;
			Press();
		}

		public virtual void OnSubmit(BaseEventData eventData) { Press(); }
	}

	public class Toggle : Selectable, IPointerClickHandler, ISubmitHandler
	{
		[Serializable]
		public class ToggleEvent : UnityEvent<bool> { }

		[SerializeField] bool m_IsOn;
		[SerializeField] ToggleGroup m_Group;
		public ToggleEvent onValueChanged = new ToggleEvent();

		public ToggleGroup group
		{
			get { return m_Group; }
			set
			{
				if (m_Group != null)
					m_Group.UnregisterToggle(this);
				m_Group = value;
				if (m_Group != null && IsActive())
				{
					m_Group.RegisterToggle(this);
					if (m_IsOn)
						m_Group.NotifyToggleOn(this);
				}
			}
		}

		public bool isOn
		{
			get { return m_IsOn; }
			set { Set(value, true); }
		}

		public void SetIsOnWithoutNotify(bool value) { Set(value, false); }

		void Set(bool value, bool sendCallback)
		{
			if (m_IsOn == value)
				return;
			m_IsOn = value;
			if (m_Group != null && IsActive())
			{
				if (m_IsOn || (!m_Group.AnyTogglesOn() && !m_Group.allowSwitchOff))
				{
					m_IsOn = true;
					m_Group.NotifyToggleOn(this, sendCallback);
				}
			}
			if (sendCallback)
				onValueChanged.Invoke(m_IsOn);
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (m_Group != null)
				m_Group.RegisterToggle(this);
		}

		protected override void OnDisable()
		{
			if (m_Group != null)
				m_Group.UnregisterToggle(this);
			base.OnDisable();
		}

		void InternalToggle()
		{
			if (!IsActive() || !IsInteractable())
				return;
			isOn = !isOn;
		}

		public virtual void OnPointerClick(PointerEventData eventData) { InternalToggle(); }

		public virtual void OnSubmit(BaseEventData eventData) { InternalToggle(); }
	}

	public class ToggleGroup : UIBehaviour
	{
		[SerializeField] bool m_AllowSwitchOff;
		readonly List<Toggle> m_Toggles = new List<Toggle>();

		public bool allowSwitchOff { get { return m_AllowSwitchOff; } set { m_AllowSwitchOff = value; } }

		/// <summary>Turns the other toggles of the group off.</summary>
		public void NotifyToggleOn(Toggle toggle) { NotifyToggleOn(toggle, true); }

		/// <summary>
		/// Unity throws an ArgumentException when the toggle is not registered with the group, but
		/// here any toggle turns the others off.
		/// </summary>
		public void NotifyToggleOn(Toggle toggle, bool sendCallback)
		{
			foreach (Toggle other in m_Toggles.ToArray())
			{
				if (other == toggle)
					continue;
				if (sendCallback)
					other.isOn = false;
				else
					other.SetIsOnWithoutNotify(false);
			}
		}

		public void UnregisterToggle(Toggle toggle) { m_Toggles.Remove(toggle); }

		public void RegisterToggle(Toggle toggle)
		{
			if (!m_Toggles.Contains(toggle))
				m_Toggles.Add(toggle);
		}

		public bool AnyTogglesOn() { return m_Toggles.Exists(t => t.isOn); }
	}

	public class Slider : Selectable, IDragHandler, IInitializePotentialDragHandler
	{
		[Serializable]
		public class SliderEvent : UnityEvent<float> { }

		[SerializeField] float m_MinValue;
		[SerializeField] float m_MaxValue = 1f;
		[SerializeField] bool m_WholeNumbers;
		[SerializeField] protected float m_Value;
		[SerializeField] SliderEvent m_OnValueChanged = new SliderEvent();

		public SliderEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public float minValue { get { return m_MinValue; } set { m_MinValue = value; Set(m_Value, true); } }

		public float maxValue { get { return m_MaxValue; } set { m_MaxValue = value; Set(m_Value, true); } }

		public bool wholeNumbers { get { return m_WholeNumbers; } set { m_WholeNumbers = value; Set(m_Value, true); } }

		public virtual float value
		{
			get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
			set { Set(value, true); }
		}

		public float normalizedValue
		{
			get { return Mathf.Approximately(m_MinValue, m_MaxValue) ? 0f : Mathf.InverseLerp(m_MinValue, m_MaxValue, value); }
			set { this.value = Mathf.Lerp(m_MinValue, m_MaxValue, value); }
		}

		/// <summary>
		/// Only the value changes here; Unity also moves the fill and handle rects to match.
		/// </summary>
		protected virtual void Set(float input, bool sendCallback)
		{
			float newValue = Mathf.Clamp(input, Mathf.Min(m_MinValue, m_MaxValue), Mathf.Max(m_MinValue, m_MaxValue));
			if (m_WholeNumbers)
				newValue = Mathf.Round(newValue);
			if (m_Value == newValue)
				return;
			m_Value = newValue;
			if (sendCallback)
				m_OnValueChanged.Invoke(newValue);
		}

		/// <summary>
		/// This is empty, so in this stub only the value setters change the value, whereas in Unity
		/// dragging moves the value with the pointer.
		/// </summary>
		public virtual void OnDrag(PointerEventData eventData) { }

		public virtual void OnInitializePotentialDrag(PointerEventData eventData) { }
	}

	public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
	{
		public enum ContentType
		{
			Standard,
			Autocorrected,
			IntegerNumber,
			DecimalNumber,
			Alphanumeric,
			Name,
			EmailAddress,
			Password,
			Pin,
			Custom
		}

		[Serializable]
		public class SubmitEvent : UnityEvent<string> { }

		[Serializable]
		public class OnChangeEvent : UnityEvent<string> { }

		[SerializeField] protected string m_Text = "";
		[SerializeField] protected Text m_TextComponent;
		[SerializeField] int m_CharacterLimit;
		[SerializeField] SubmitEvent m_OnEndEdit = new SubmitEvent();
		[SerializeField] OnChangeEvent m_OnValueChanged = new OnChangeEvent();
		bool m_WasCanceled;
		bool m_Focused;

		public string text
		{
			get { return m_Text; }
			set { SetText(value, true); }
		}

		/// <summary>
		/// Unlike Unity, which passes set text through the content type's character validation,
		/// this keeps every character and applies only the character limit.
		/// </summary>
		void SetText(string value, bool sendCallback)
		{
			string v = value ?? "";
			if (m_CharacterLimit > 0 && v.Length > m_CharacterLimit)
				v = v.Substring(0, m_CharacterLimit);
			if (m_Text == v)
				return;
			m_Text = v;
			if (m_TextComponent != null)
				m_TextComponent.text = contentType == ContentType.Password ? new string(asteriskChar, v.Length) : v;
			if (sendCallback)
				m_OnValueChanged.Invoke(v);
		}

		public SubmitEvent onEndEdit { get { return m_OnEndEdit; } set { m_OnEndEdit = value; } }

		public OnChangeEvent onValueChanged { get { return m_OnValueChanged; } set { m_OnValueChanged = value; } }

		public ContentType contentType { get; set; }

		public Graphic placeholder { get; set; }

		public char asteriskChar { get; set; } = '*';

		/// <summary>
		/// This is never true in this stub; Unity sets it when editing ends with Escape.
		/// </summary>
		public bool wasCanceled { get { return m_WasCanceled; } }

		public void ActivateInputField()
		{
			if (!IsActive() || !IsInteractable())
				return;
			m_Focused = true;
			m_WasCanceled = false;
		}

		/// <summary>Ends editing: onEndEdit fires with the text if the field had focus.</summary>
		public void DeactivateInputField()
		{
			if (!m_Focused)
				return;
			m_Focused = false;
			m_OnEndEdit.Invoke(m_Text);
		}

		public virtual void OnPointerClick(PointerEventData eventData) { ActivateInputField(); }

		public virtual void OnSubmit(BaseEventData eventData) { ActivateInputField(); }

		public override void OnDeselect(BaseEventData eventData)
		{
			DeactivateInputField();
			base.OnDeselect(eventData);
		}

		protected override void OnDisable()
		{
			m_Focused = false;
			base.OnDisable();
		}
	}

	[RequireComponent(typeof(RectTransform))]
	public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IEndDragHandler, IDragHandler, IScrollHandler
	{
		[Serializable]
		public class ScrollRectEvent : UnityEvent<Vector2> { }

		[SerializeField] RectTransform m_Content;
		[SerializeField] RectTransform m_Viewport;
		[SerializeField] bool m_Horizontal = true;
		[SerializeField] bool m_Vertical = true;
		[SerializeField] ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();
		Vector2 m_NormalizedPosition = new Vector2(0f, 1f);
		Vector2 m_Velocity;
		bool m_Dragging;

		public RectTransform content { get { return m_Content; } set { m_Content = value; } }

		public bool vertical { get { return m_Vertical; } set { m_Vertical = value; } }

		public bool inertia { get; set; } = true;

		public float decelerationRate { get; set; } = 0.135f;

		public Vector2 velocity { get { return m_Velocity; } set { m_Velocity = value; } }

		protected RectTransform viewRect { get { return m_Viewport != null ? m_Viewport : (RectTransform)transform; } }

		public Vector2 normalizedPosition
		{
			// This returns the last value set, whereas Unity computes it from where the content
			// lies, so here it does not follow OnDrag or inertia.
			get { return m_NormalizedPosition; }
			set { SetNormalizedPosition(value.x, 0); SetNormalizedPosition(value.y, 1); }
		}

		public float horizontalNormalizedPosition
		{
			get { return m_NormalizedPosition.x; }
			set { SetNormalizedPosition(value, 0); }
		}

		public float verticalNormalizedPosition
		{
			get { return m_NormalizedPosition.y; }
			set { SetNormalizedPosition(value, 1); }
		}

		/// <summary>Stores the position and moves the content by it over the part that does not fit the view.</summary>
		protected virtual void SetNormalizedPosition(float value, int axis)
		{
			if (m_NormalizedPosition[axis] == value)
				return;
			Vector2 p = m_NormalizedPosition;
			p[axis] = value;
			m_NormalizedPosition = p;
			if (m_Content != null)
			{
				float hidden = m_Content.rect.size[axis] - viewRect.rect.size[axis];
				Vector2 position = m_Content.anchoredPosition;
				position[axis] = axis == 0 ? -value * Mathf.Max(hidden, 0f) : (1f - value) * Mathf.Max(hidden, 0f);
				m_Content.anchoredPosition = position;
			}
			m_OnValueChanged.Invoke(m_NormalizedPosition);
		}

		public virtual void StopMovement() { m_Velocity = Vector2.zero; }

		public virtual void OnInitializePotentialDrag(PointerEventData eventData) { m_Velocity = Vector2.zero; }

		public virtual void OnBeginDrag(PointerEventData eventData) { m_Dragging = true; }

		public virtual void OnEndDrag(PointerEventData eventData) { m_Dragging = false; }

		/// <summary>
		/// This adds the raw screen delta. Unity instead maps the pointer into the view's local
		/// space, ignores non-left buttons and applies elasticity or clamping.
		/// </summary>
		public virtual void OnDrag(PointerEventData eventData)
		{
			if (!m_Dragging || m_Content == null)
				return;
			Vector2 delta = eventData.delta;
			if (!m_Horizontal) delta.x = 0f;
			if (!m_Vertical) delta.y = 0f;
			m_Content.anchoredPosition += delta;
		}

		/// <summary>
		/// This is empty, so the wheel does not scroll here as it does in Unity.
		/// </summary>
		public virtual void OnScroll(PointerEventData data) { }

		/// <summary>Applies the remaining velocity (inertia) to the content, slowing it down.</summary>
		protected virtual void LateUpdate()
		{
			// Velocity here comes only from the setter. Unity also measures it from the drag and
			// keeps the content within bounds according to the movement type.
			if (m_Dragging || m_Content == null || m_Velocity == Vector2.zero)
				return;
			float dt = Time.unscaledDeltaTime;
			m_Content.anchoredPosition += m_Velocity * dt;
			m_Velocity *= Mathf.Pow(decelerationRate, dt);
			if (!inertia || m_Velocity.sqrMagnitude < 1f)
				m_Velocity = Vector2.zero;
		}
	}
}
