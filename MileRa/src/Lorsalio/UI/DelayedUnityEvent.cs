/*
 * Invokes an inspector-configured UnityEvent after m_delayTime seconds of real time, as a
 * coroutine started by Trigger or on enable when triggerOnEnable is set. TriggerImmediate stops
 * every pending coroutine on this component and fires the event at once. Disabling the component
 * also cancels pending triggers.
 */
using System.Collections;
using UnityEngine;
using Lorsalio;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Events/Delayed Event")]
	public class DelayedUnityEvent : MonoBehaviour
	{
		public void Trigger()
		{
			StartCoroutine(DoTrigger());
		}

		public void TriggerImmediate()
		{
			StopAllCoroutines();

			m_event.Invoke();
		}

		#region Inspector

		[SerializeField] private float m_delayTime;

		[SerializeField] private bool triggerOnEnable;

		[SerializeField] private UnityEngine.Events.UnityEvent m_event = new UnityEngine.Events.UnityEvent();
		#endregion
		#region Monobehaviour
		
		private void OnEnable()
		{
			if (triggerOnEnable)
			{
				Trigger();
			}
		}

		private void OnDisable()
		{
			StopAllCoroutines();
		}
		
		#endregion
		
		#region Private Methods
		private IEnumerator DoTrigger()
		{
			// With a zero or negative delay, the event fires inside the Trigger call itself,
			// because the coroutine runs to completion without yielding.
			if (m_delayTime > 0f)
			{
				yield return StartCoroutine(TimeDelta.WaitForRealSeconds(m_delayTime));
			}

			m_event.Invoke();
		}
		#endregion		
	}
}
