// Stand-in for UnityEngine.UI: Graphic, Text, Image, Button, Toggle and ToggleGroup, InputField,
// Slider, ScrollRect and Dropdown, holding their state and raising their events as Unity's do.
// Nothing is drawn.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : MonoBehaviour
    {
        Color m_Color = Color.white;

        public Color color
        {
            get => m_Color;
            set => m_Color = value;
        }
    }

    public class Text : Graphic
    {
        string m_Text = "";

        public string text
        {
            get => m_Text;
            set => m_Text = value ?? "";
        }

        // Width at the default 14 px font: a full-width glyph is 14 px, others half that.
        public float preferredWidth
        {
            get
            {
                float w = 0;
                foreach (var c in m_Text)
                {
                    w += c >= 0x2E80 ? 14 : 7;
                }
                return w;
            }
        }
    }

    public class Image : Graphic
    {
        Sprite m_Sprite;
        float m_FillAmount = 1;

        public Sprite sprite
        {
            get => m_Sprite;
            set => m_Sprite = value;
        }

        public float fillAmount
        {
            get => m_FillAmount;
            set => m_FillAmount = Math.Clamp(value, 0f, 1f);
        }

        // Blank sprites have no pixel size, so the rect keeps its size.
        public void SetNativeSize()
        {
        }
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent
        {
        }

        ButtonClickedEvent m_OnClick = new ButtonClickedEvent();

        public ButtonClickedEvent onClick
        {
            get => m_OnClick;
            set => m_OnClick = value;
        }
    }

    public class Toggle : MonoBehaviour
    {
        public class ToggleEvent : UnityEvent<bool>
        {
        }

        public ToggleEvent onValueChanged = new ToggleEvent();

        bool m_IsOn;
        ToggleGroup m_Group;

        public bool isOn
        {
            get => m_IsOn;
            set => Set(value, true);
        }

        public ToggleGroup group
        {
            get => m_Group;
            set
            {
                SetToggleGroup(value, true);
            }
        }

        public void SetIsOnWithoutNotify(bool value) => Set(value, false);

        void Set(bool value, bool sendCallback)
        {
            if (m_IsOn == value)
            {
                return;
            }
            m_IsOn = value;
            if (m_Group != null && m_Group.isActiveAndEnabled && isActiveAndEnabled)
            {
                // A group (allowSwitchOff false, as made) is never all off: the last toggle on stays on.
                if (m_IsOn || !m_Group.AnyTogglesOn())
                {
                    m_IsOn = true;
                    m_Group.NotifyToggleOn(this, sendCallback);
                }
            }
            if (sendCallback)
            {
                onValueChanged.Invoke(m_IsOn);
            }
        }

        void SetToggleGroup(ToggleGroup newGroup, bool setMemberValue)
        {
            m_Group?.m_Toggles.Remove(this);
            if (setMemberValue)
            {
                m_Group = newGroup;
            }
            if (newGroup != null && isActiveAndEnabled)
            {
                newGroup.m_Toggles.Add(this);
                if (m_IsOn)
                {
                    newGroup.NotifyToggleOn(this, true);
                }
            }
        }

        void OnEnable() => SetToggleGroup(m_Group, false);

        void OnDisable() => SetToggleGroup(null, false);
    }

    public class ToggleGroup : MonoBehaviour
    {
        [NonSerialized] internal readonly List<Toggle> m_Toggles = new List<Toggle>();

        internal bool AnyTogglesOn() => m_Toggles.Exists(t => t.isOn);

        // Turns the group's other toggles off.
        internal void NotifyToggleOn(Toggle toggle, bool sendCallback)
        {
            // Unity's ToggleGroup.NotifyToggleOn first throws ArgumentException for a toggle that
            // is not in the group; this stub makes no such check.
            foreach (var t in m_Toggles.ToArray())
            {
                if (t == toggle)
                {
                    continue;
                }
                if (sendCallback)
                {
                    t.isOn = false;
                }
                else
                {
                    t.SetIsOnWithoutNotify(false);
                }
            }
        }
    }

    public class InputField : MonoBehaviour
    {
        public class SubmitEvent : UnityEvent<string>
        {
        }

        string m_Text = "";
        SubmitEvent m_OnEndEdit = new SubmitEvent();
        Graphic m_Placeholder;

        public string text
        {
            get => m_Text;
            set => m_Text = value ?? "";
        }

        public SubmitEvent onEndEdit => m_OnEndEdit;

        // The hint shown while empty: a Text on the child "Placeholder".
        public Graphic placeholder
        {
            get
            {
                // Unity's InputField.placeholder is only the assigned reference and is null when
                // none is set; this stub builds a Placeholder child with a Text on first use
                // instead.
                if (m_Placeholder == null)
                {
                    var node = transform.Find("Placeholder") ?? GameObject.CreateNode("Placeholder", transform, false).transform;
                    m_Placeholder = node.gameObject.FindComponent<Text>() ?? node.gameObject.AddComponent<Text>();
                }
                return m_Placeholder;
            }
        }
    }

    public class Slider : MonoBehaviour
    {
        public class SliderEvent : UnityEvent<float>
        {
        }

        float m_MinValue;
        float m_MaxValue = 1;
        float m_Value;
        SliderEvent m_OnValueChanged = new SliderEvent();

        public float minValue
        {
            get => m_MinValue;
            set
            {
                m_MinValue = value;
                Set(m_Value);
            }
        }

        public float maxValue
        {
            get => m_MaxValue;
            set
            {
                m_MaxValue = value;
                Set(m_Value);
            }
        }

        public float value
        {
            get => m_Value;
            set => Set(value);
        }

        public SliderEvent onValueChanged => m_OnValueChanged;

        void Set(float input)
        {
            var v = Math.Clamp(input, m_MinValue, Math.Max(m_MinValue, m_MaxValue));
            if (v == m_Value)
            {
                return;
            }
            m_Value = v;
            m_OnValueChanged.Invoke(v);
        }
    }

    public class ScrollRect : MonoBehaviour
    {
        /// <summary>
        /// Both positions are stored as given, with no clamping and no link to any content, while
        /// Unity's ScrollRect derives them from the content's bounds and moves the content when
        /// they are set; Unity also makes horizontalNormalizedPosition public.
        /// </summary>
        float m_Vertical = 1;
        float m_Horizontal;

        public float verticalNormalizedPosition
        {
            get => m_Vertical;
            set => m_Vertical = value;
        }

        internal float horizontalNormalizedPosition
        {
            get => m_Horizontal;
            set => m_Horizontal = value;
        }
    }

    public class Dropdown : MonoBehaviour
    {
        public class DropdownEvent : UnityEvent<int>
        {
        }

        /// <summary>
        /// Only the event is kept here: Unity's Dropdown also has value and options.
        /// </summary>
        DropdownEvent m_OnValueChanged = new DropdownEvent();

        public DropdownEvent onValueChanged => m_OnValueChanged;
    }
}
