/*
 * Relays the dialog system's opened and closed notifications to two inspector UnityEvents.
 * Handlers are attached to the DialogSystem singleton in OnEnable and detached in OnDisable, so
 * the UnityEvents fire only while this component is enabled.
 */
using Lorsalio;
using UnityEngine;

namespace Lorsalio.UI
{
	[AddComponentMenu("Lorsalio UI/Events/Dialog System Listener")]
	public class DialogSystemListener : MonoBehaviour
	{
		#region Inspector

		[SerializeField] protected UnityEngine.Events.UnityEvent m_onDialogSystemOpened 	
			= new UnityEngine.Events.UnityEvent();
		[SerializeField] protected UnityEngine.Events.UnityEvent m_onDialogSystemClosed 	
			= new UnityEngine.Events.UnityEvent();
		#endregion

		#region Monobehaviour

		protected void OnEnable()
		{
			DialogSystem.Instance.OnSystemOpened += DialogSystemOpenedHandler;
			DialogSystem.Instance.OnSystemClosed += DialogSystemClosedHandler;
		}

		protected void OnDisable()
		{
			DialogSystem.Instance.OnSystemOpened -= DialogSystemOpenedHandler;
			DialogSystem.Instance.OnSystemClosed -= DialogSystemClosedHandler;
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Named methods are used so the same delegates can be removed again in OnDisable.
		/// </summary>
		private void DialogSystemOpenedHandler() { m_onDialogSystemOpened.Invoke(); }

		private void DialogSystemClosedHandler() { m_onDialogSystemClosed.Invoke(); }
		#endregion
	}
}
