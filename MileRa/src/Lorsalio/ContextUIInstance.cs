/*
 * Links one scene object to the shared ContextUIManager and turns the manager's callbacks into
 * UnityEvents assigned in the inspector. While enabled, it adds its private handlers to ten of the
 * manager's callback lists and removes them again on disable. Its public methods let buttons or
 * other scripts report activity, enabling and item selection back to the manager. Most events fire
 * on every registered instance, whichever object they concern, while the enable-this and
 * disable-this events fire only on instances under the affected object.
 */
using UnityEngine;
using UnityEngine.Events;
using Lorsalio.Extensions;

namespace Lorsalio
{
	public class ContextUIInstance : MonoBehaviour
	{
		/// <summary>
		/// Fires when a selection is made while nothing was selected before, which the manager
		/// signals with invokeGlobals true.
		/// </summary>
		[SerializeField]
		private UnityEvent OnContextEnableEvent = new UnityEvent();

		/// <summary>
		/// Fires instead of the enable event when the selection switches straight from one object
		/// to another.
		/// </summary>
		[SerializeField]
		private UnityEvent OnContextResetEvent = new UnityEvent();

		/// <summary>
		/// Fires only when the manager passes invokeGlobals true, as it does on a plain
		/// deselection.
		/// </summary>
		[SerializeField]
		private UnityEvent OnContextDisableEvent = new UnityEvent();

		/// <summary>
		/// Fires only if this component's object is the context object itself or one of its
		/// descendants.
		/// </summary>
		[SerializeField]
		private UnityEvent OnContextEnableThisEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextDisableThisEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextActiveEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextInactiveEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextOffscreenEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextMovedEvent = new UnityEvent();

		[SerializeField]
		private UnityEvent OnCameraMovedEvent = new UnityEvent();

		/// <summary>
		/// Raised at the end of OnEnable, once the manager callbacks are registered.
		/// </summary>
		[SerializeField]
		private UnityEvent OnBecameEnabled = new UnityEvent();

		/// <summary>
		/// Raised from OnDisabled, so it also fires when OnDisabled is called directly rather than
		/// from OnDisable.
		/// </summary>
		[SerializeField]
		private UnityEvent OnBecameDisabled = new UnityEvent();

		[SerializeField]
		private UnityEvent OnContextItemSelectedEvent = new UnityEvent();

		private void OnEnable()
		{
			MonoSingleton<ContextUIManager>.Instance.ContextEnable.Add(OnContextEnable);
			MonoSingleton<ContextUIManager>.Instance.ContextDisable.Add(OnContextDisable);
			MonoSingleton<ContextUIManager>.Instance.ContextEnableThis.Add(OnContextEnableThis);
			MonoSingleton<ContextUIManager>.Instance.ContextDisableThis.Add(OnContextDisableThis);
			MonoSingleton<ContextUIManager>.Instance.ContextActive.Add(OnContextActive);
			MonoSingleton<ContextUIManager>.Instance.ContextInactive.Add(OnContextInactive);
			MonoSingleton<ContextUIManager>.Instance.ContextOffscreen.Add(OnContextOffscreen);
			MonoSingleton<ContextUIManager>.Instance.ContextMoved.Add(OnContextMoved);
			MonoSingleton<ContextUIManager>.Instance.CameraMoved.Add(OnCameraMoved);
			MonoSingleton<ContextUIManager>.Instance.ContextItemSelected.Add(OnContextItemSelected);

			// Invoked after registration, so listeners can already count on receiving manager
			// callbacks.
			OnBecameEnabled.Invoke();
		}

		private void OnDisable()
		{
			// Runs before the handlers are removed, so the deselection it triggers through the
			// manager still reaches this instance's disable handlers.
			OnDisabled();

			MonoSingleton<ContextUIManager>.Instance.ContextEnable.Remove(OnContextEnable);
			MonoSingleton<ContextUIManager>.Instance.ContextDisable.Remove(OnContextDisable);
			MonoSingleton<ContextUIManager>.Instance.ContextEnableThis.Remove(OnContextEnableThis);
			MonoSingleton<ContextUIManager>.Instance.ContextDisableThis.Remove(OnContextDisableThis);
			MonoSingleton<ContextUIManager>.Instance.ContextActive.Remove(OnContextActive);
			MonoSingleton<ContextUIManager>.Instance.ContextInactive.Remove(OnContextInactive);
			MonoSingleton<ContextUIManager>.Instance.ContextOffscreen.Remove(OnContextOffscreen);
			MonoSingleton<ContextUIManager>.Instance.ContextMoved.Remove(OnContextMoved);
			MonoSingleton<ContextUIManager>.Instance.CameraMoved.Remove(OnCameraMoved);
			MonoSingleton<ContextUIManager>.Instance.ContextItemSelected.Remove(OnContextItemSelected);
		}

		public void OnActive()
		{
			// The manager raises active callbacks only when its flag changes, so repeated calls
			// with the same state do nothing.
			MonoSingleton<ContextUIManager>.Instance.OnActive(true, this.gameObject);
		}

		public void OnInactive()
		{
			MonoSingleton<ContextUIManager>.Instance.OnActive(false, this.gameObject);
		}

		public void OnEnabled()
		{
			// The manager re-runs selection on the object it already holds as selected;
			// this.gameObject is not used there.
			MonoSingleton<ContextUIManager>.Instance.OnEnabled(true, this.gameObject);
		}

		public void OnDisabled()
		{
			OnBecameDisabled.Invoke();

			MonoSingleton<ContextUIManager>.Instance.OnEnabled(false, this.gameObject);
		}

		public void OnItemSelected()
		{
			MonoSingleton<ContextUIManager>.Instance.OnItemSelected();
		}

		private void OnContextEnable(GameObject gameObject, bool invokeGlobals)
		{
			// True means nothing was selected before. False means the selection moved from another
			// object, so the reset event is raised instead.
			if(invokeGlobals)
				OnContextEnableEvent.Invoke();
			else
				OnContextResetEvent.Invoke();

			// The local check follows with the same object, so an instance under it receives both
			// the global and the local event.
			OnContextEnableThis(gameObject);
		}

		private void OnContextEnableThis(GameObject gameObject)
		{
			// The Unity bool test also rejects a destroyed object, and the manager can pass null
			// here.
			if(gameObject && this.gameObject.transform.IsChildOf(gameObject.transform))
				OnContextEnableThisEvent.Invoke();
		}

		private void OnContextDisable(GameObject gameObject, bool invokeGlobals)
		{
			if(invokeGlobals)
				OnContextDisableEvent.Invoke();

			OnContextDisableThis(gameObject);
		}

		private void OnContextDisableThis(GameObject gameObject)
		{
			if(gameObject && this.gameObject.transform.IsChildOf(gameObject.transform))
				OnContextDisableThisEvent.Invoke();
		}

		/// <summary>
		/// The object argument is ignored, so every registered instance raises its event no matter
		/// which object it concerns.
		/// </summary>
		private void OnContextActive(GameObject gameObject)
		{
			OnContextActiveEvent.Invoke();
		}

		private void OnContextInactive(GameObject gameObject)
		{
			OnContextInactiveEvent.Invoke();
		}

		private void OnContextOffscreen(GameObject gameObject)
		{
			OnContextOffscreenEvent.Invoke();
		}

		private void OnContextMoved(GameObject gameObject)
		{
			OnContextMovedEvent.Invoke();
		}

		private void OnCameraMoved(GameObject gameObject)
		{
			OnCameraMovedEvent.Invoke();
		}

		private void OnContextItemSelected(GameObject gameObject)
		{
			OnContextItemSelectedEvent.Invoke();
		}
	}
}
