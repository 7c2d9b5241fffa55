using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace Lorsalio.UI {
    
    /// <summary>
    /// Invokes named events, e.g. from animation events.
    /// </summary>
    [AddComponentMenu("Lorsalio UI/Events/Animatable Event")]
    public class AnimatableEvent : MonoBehaviour {
        [SerializeField]
        protected NamedUnityEvent[] m_namedEvents;

        // Trigger all callbacks registered under the given name.
        public void TriggerEvent(string eventName) {
            if (string.IsNullOrEmpty(eventName)) {
				return;
            }

            for (int i = 0; i < m_namedEvents.Length; i++) {
                if (m_namedEvents[i].m_eventName == eventName) {
                    m_namedEvents[i].m_event.Invoke();
                }
            }
        }


    }
}
