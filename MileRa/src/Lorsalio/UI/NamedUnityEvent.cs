using System;
using UnityEngine.Events;

namespace Lorsalio.UI
{
    /// <summary>
    /// An event with a name, so AnimatableEvent can trigger it by name.
    /// </summary>
    [Serializable]
    public class NamedUnityEvent
    {
        public string m_eventName;
        public UnityEvent m_event = new UnityEvent();
    }
}
