// Stand-in for UnityEngine.EventSystems: EventTrigger with its entries (event type + callback) and
// the event data passed to them. The player's click delivers pointer down, up and click to them.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType
    {
        PointerEnter = 0,
        PointerExit = 1,
        PointerDown = 2,
        PointerUp = 3,
        PointerClick = 4,
        Drag = 5,
        BeginDrag = 13,
    }

    public class BaseEventData
    {
        internal BaseEventData()
        {
        }
    }

    public class EventTrigger : MonoBehaviour
    {
        public class TriggerEvent : UnityEvent<BaseEventData>
        {
        }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerClick;
            public TriggerEvent callback = new TriggerEvent();
        }

        // Runtime entries only: the code adds them, so a copy starts without them.
        [NonSerialized] readonly List<Entry> m_Delegates = new List<Entry>();

        public List<Entry> triggers => m_Delegates;

        internal bool Has(EventTriggerType id) => m_Delegates.Exists(e => e.eventID == id);

        internal void Execute(EventTriggerType id, BaseEventData data)
        {
            foreach (var e in m_Delegates.ToArray())
            {
                if (e.eventID == id)
                {
                    e.callback.Invoke(data);
                }
            }
        }
    }
}
