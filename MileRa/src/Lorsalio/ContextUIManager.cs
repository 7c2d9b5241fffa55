/*
 * Singleton that tracks a single selected context object and broadcasts changes to public lists of
 * delegates. OnSelected switches the selection, disabling the previous object before enabling the
 * new one, and a tap away from UI and colliders clears it. Update watches GameCamera: if the
 * camera moves beyond cameraMoveDistanceToDisable from where it was at selection, outside a move
 * or zoom to target, the selection is cleared. A selected button leaving the screen raises the
 * offscreen callbacks once per transition. GameCamera must be assigned before selecting, since
 * OnSelected reads it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using UnityEngine.UI;
using UnityEngine.Events;
using Lorsalio.Extensions;
using Lorsalio.Utils;

namespace Lorsalio
{
	public class ContextUIManager : MonoSingleton<ContextUIManager>
	{
		/// <summary>
		/// invokeGlobals is true for a fresh selection or deselection and false when the selection
		/// switches between objects.
		/// </summary>
		public delegate void OnContextOptionalInvoke(GameObject gameObject, bool invokeGlobals);

		public delegate void OnContext(GameObject gameObject);

		/// <summary>
		/// Starts as an empty delegate, so it can be invoked even when nothing has subscribed.
		/// </summary>
		public static Action ContextUIDeselected = delegate() {};

		public static Action ContextUIReset = delegate() {};

		public List<OnContextOptionalInvoke> ContextEnable = new List<OnContextOptionalInvoke>(100);

		public List<OnContextOptionalInvoke> ContextDisable = new List<OnContextOptionalInvoke>(100);

		public List<OnContext> ContextEnableThis = new List<OnContext>();

		public List<OnContext> ContextDisableThis = new List<OnContext>();

		public List<OnContext> ContextActive = new List<OnContext>();

		public List<OnContext> ContextInactive = new List<OnContext>();

		public List<OnContext> ContextOffscreen = new List<OnContext>();

		public List<OnContext> ContextMoved = new List<OnContext>();

		public List<OnContext> CameraMoved = new List<OnContext>();

		public List<OnContext> ContextItemSelected = new List<OnContext>();

		private GameObject gameObjectSelected;

		/// <summary>
		/// Last reported active state; active or inactive callbacks fire only when it flips.
		/// </summary>
		private bool gameObjectsActive;

		private bool m_lastFrameWasOffscreen = false;

		/// <summary>
		/// Holds the camera position, not the object's, taken at selection and moved along while
		/// the camera travels to a target.
		/// </summary>
		private Vector3 gameObjectSelectedStartPosition = Vector3.zero;

		private Vector3 cameraStartPosition = Vector3.zero;

		/// <summary>
		/// Compared against squared distances, so the default of 2.0 becomes 4.0 on that scale.
		/// </summary>
		[SerializeField]
		private float cameraMoveDistanceToDisable = 2.0f;

		public GameCamera GameCamera
		{
			get;
			set;
		}

		[SerializeField]
		private UnityEvent serverWaitStarted = new UnityEvent();

		[SerializeField]
		private UnityEvent serverWaitComplete = new UnityEvent();

		private void OnEnable()
		{
			GestureMonitor.TapHandlers2D += OnTap;
			GestureMonitor.DragHandlers2D += OnDrag;

			// Reset to the origin, so a camera more than 2 units from it fires CameraMoved on the
			// first Update after enabling.
			cameraStartPosition = Vector3.zero;
		}

		private void OnDisable()
		{
			GestureMonitor.TapHandlers2D -= OnTap;
			GestureMonitor.DragHandlers2D -= OnDrag;
		}

		public void OnSelected(bool selected, GameObject gameObject)
		{
			bool invokeGlobals = true;

			if(selected)
			{
				if(gameObjectSelected != gameObject)
				{
					if(gameObjectSelected != null)
					{
						for(int x = 0; x < ContextDisable.Count; x++)
							ContextDisable[x](gameObjectSelected, ContextEnable == null);
						// Switching from A to B runs the disable callbacks for A, then the enable
						// callbacks for B with false, then ContextUIReset.
						invokeGlobals = false;
					}

					gameObjectSelected = gameObject;
					gameObjectSelectedStartPosition = GameCamera.transform.position;
				}

				for(int x = 0; x < ContextEnable.Count; x++)
					ContextEnable[x](gameObject, invokeGlobals);

				if(!invokeGlobals)
					if(ContextUIReset != null) ContextUIReset();

				// Camera-moved callbacks run with null after every selection, even when the camera
				// has not moved.
				for(int x = 0; x < CameraMoved.Count; x++)
					CameraMoved[x](null);
			}
			else
			{
				// Deselection happens only for the current selection; a request for any other
				// object does nothing.
				if(gameObjectSelected == gameObject)
				{
					if(ContextUIDeselected != null) ContextUIDeselected();

					for(int x = 0; x < ContextDisable.Count; x++)
						ContextDisable[x](gameObject, invokeGlobals);
					
					gameObjectSelected = null;
				}
			}
		}

		public void OnItemSelected()
		{
			foreach(OnContext onContext in ContextItemSelected)
				onContext(null);
		}

		private void OnTap(Vector2 screenPos, Collider2D collider, bool isOverUIElement)
		{
			// Only a tap that hits neither UI nor a collider clears the selection.
			if(!isOverUIElement && collider == null && gameObjectSelected != null)
				OnSelected(false, gameObjectSelected);
		}

		public void OnDrag(Vector2 displacement, Vector2 position, Collider2D collider, bool isOverUIElement, bool isFirstTouch)
		{
		}

		public void ClearSelection()
		{
			if(gameObjectSelected != null)
			{
				if(ContextMoved != null)
				for(int x = 0; x < ContextMoved.Count; x++) ContextMoved[x](this.gameObject);

				OnSelected(false, gameObjectSelected);
			}
		}

		private void Update()
		{
			if(gameObjectSelected != null)
			{
				if(ContextMoved != null)
				{
					// While the camera moves or zooms to a target, the baseline follows it, so
					// that travel never clears the selection. Otherwise, with the default 2.0,
					// moving 3 units gives 9 > 4 and clears.
					if(GameCamera.MoveToTarget || GameCamera.ZoomToTarget)
						gameObjectSelectedStartPosition = GameCamera.transform.position;
					else if((gameObjectSelectedStartPosition - GameCamera.transform.position).sqrMagnitude > cameraMoveDistanceToDisable*cameraMoveDistanceToDisable)
						ClearSelection();
				}
			}

			// Starts true, so a selection without a Button counts as offscreen. With nothing
			// selected the flag stays true, so a selection that starts off screen fires nothing
			// until it has been on screen once.
			bool offscreen = true;

			if(ContextOffscreen != null && gameObjectSelected != null)
			{
				Button button = gameObjectSelected.GetComponentInSelfOrChildren<Button>();

				if(button != null)
				{
					Rect screenRect = new Rect(0, 0, Screen.width, Screen.height);
					Rect buttonRect = button.gameObject.transform.CalculateScreenRect(this.GameCamera.Camera);

					offscreen = !screenRect.Contains(buttonRect);
				}

				if(offscreen && !m_lastFrameWasOffscreen)
					for(int x = 0; x < ContextOffscreen.Count; x++) ContextOffscreen[x](this.gameObject);
			}

			m_lastFrameWasOffscreen = offscreen;

			if(GameCamera != null)
			if(CameraMoved != null)
			{
				// This baseline is separate from the selection one and moves after each firing, so
				// callbacks fire once for each 2 units travelled.
				if((cameraStartPosition - GameCamera.transform.position).sqrMagnitude > cameraMoveDistanceToDisable*cameraMoveDistanceToDisable)
				{
					for(int x = 0; x < CameraMoved.Count; x++)
						CameraMoved[x](null);

					cameraStartPosition = GameCamera.transform.position;
				}
			}
		}

		public void OnActive(bool active, GameObject gameObject)
		{
			if(active)
			{
				if(!gameObjectsActive)
					for(int x = 0; x < ContextActive.Count; x++) ContextActive[x](gameObject);
			}
			else
			{
				if(gameObjectsActive)
					for(int x = 0; x < ContextInactive.Count; x++) ContextInactive[x](gameObject);
			}

			gameObjectsActive = active;
		}

		public void OnEnabled(bool enabled, GameObject gameObject)
		{
			// Re-runs OnSelected for the object already selected: false clears it through the
			// disable callbacks, and true re-enables it.
			OnSelected(enabled, gameObjectSelected);
		}

		public void OnUpdated(GameObject gameObject)
		{
			// The matching list is chosen by whether the updated object is the current selection.
			if(gameObjectSelected == gameObject)
				for(int x = 0; x < ContextEnableThis.Count; x++) ContextEnableThis[x](gameObject);
			else
				for(int x = 0; x < ContextDisableThis.Count; x++) ContextDisableThis[x](gameObject);
		}

		public void BeginServerWait()
		{
			serverWaitStarted.Invoke();
		}

		public void EndServerWait()
		{
			serverWaitComplete.Invoke();
		}
	}
}
