using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace MileRa
{
    /// <summary>
    /// Raises its event when the object it sits on is clicked. Listeners stay registered until
    /// removed, so one added listener hears every click.
    /// </summary>
    public class TriggeredEvent : MonoBehaviour, IPointerClickHandler
    {
        [SerializeField]
        private UnityEvent onTriggered = new UnityEvent();

        public void AddEvent(UnityAction action)
        {
            onTriggered.AddListener(action);
        }

        public void RemoveEvent(UnityAction action)
        {
            onTriggered.RemoveListener(action);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            onTriggered.Invoke();
        }
    }
}
