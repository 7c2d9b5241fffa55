/*
 * Pans and zooms an orthographic map camera in response to drag and pinch gestures. Drags feed the
 * movement control, scaled by the current zoom factor, and pinches feed the zoom control. The
 * camera's orthographic size is always the zoom factor times the base size read in Awake. Awake
 * must run before any gesture arrives so that this base size is set. OnEnable subscribes the
 * gesture handlers and registers the camera with ContextUIManager, and OnDisable unsubscribes
 * them.
 */
using Lorsalio;
using UnityEngine;

public class MapCamera : GameCamera
{
	[SerializeField] MovableCamera m_movementControl = new MovableCamera();
	[SerializeField] CameraZoomControl m_zoomControl = new CameraZoomControl();
	/// <summary>
	/// When true, drags and pinches move the camera even when they start over UI or a 2D collider.
	/// </summary>
	[SerializeField] bool m_ignoreUIElements = true;

	/// <summary>
	/// Orthographic size read in Awake; a base of 5 with a zoom of 0.5 gives a size of 2.5.
	/// </summary>
	float m_baseCameraSize = 1;
	/// <summary>
	/// Zoom value right after the reset in Awake, for comparing against ZoomAmount.
	/// </summary>
	float m_baseZoomAmount = 1;

	public Vector3 position { get { return Camera.transform.position; } }
	public float aspect { get { return Camera.aspect; } }
	public float orthographicSize { get { return Camera.orthographicSize; } }
	public override bool MoveToTarget { get { return m_movementControl.MoveToTarget; } }
	public override bool ZoomToTarget { get { return m_zoomControl.IsZooming; } }
	public float BaseZoomAmount { get { return m_baseZoomAmount; } }
	public float ZoomAmount { get { return m_zoomControl.GetZoom(); } }

	public void SnapTo(Vector3 position)
	{
		m_movementControl.SnapTo(position);
	}

	public void MoveTo(Vector3 target)
	{
		// Zoom is reset only when a new move starts, not when a move already under way is given a
		// new target.
		if (!m_movementControl.MoveToTarget)
		{
			m_zoomControl.Reset();
		}
		m_movementControl.MoveTo(target);
	}

	public void ForceToFullZoom()
	{
		m_zoomControl.SetCurveToMax();
		// Sets the size now instead of waiting for the next LateUpdate.
		Camera.orthographicSize = m_zoomControl.GetZoom() * m_baseCameraSize;
	}

	#region POSITION CONTROL

	/// <summary>
	/// Applies a drag to the "velocity" of the map camera (so it can ease out)
	/// </summary>
	/// <param name="isOverUIElement">is the drag touching UI object?</param>
	/// <param name="isFirstTouch">is this a new touch?</param>
	private void OnDrag(Vector2 displacement, Vector2 position, Collider2D collider, bool isOverUIElement, bool isFirstTouch)
	{
		// A hit 2D collider blocks the drag just as UI does, unless m_ignoreUIElements is set.
		bool isTouchingSomething = isOverUIElement || (collider != null);
		if (m_ignoreUIElements || !isTouchingSomething)
		{
			// The zoom factor is passed along so that drag distance can scale with the current
			// zoom.
			float zoomFactor = m_zoomControl.GetZoom();
			m_movementControl.OnDrag(displacement, zoomFactor);
		}
	}

	private void OnDragEnd(Vector2 displacement, Vector2 position, bool isOverUIElement)
	{
		// Handles secondary movement when the drag stops
		m_movementControl.OnDragEnd();
	}

	public void ConstrainMovement(BoxCollider boxCollider, AnimationCurve zoomCurve, bool lockCameraInPlace)
	{
		m_movementControl.InitConstraints(boxCollider, lockCameraInPlace);
		// A null curve keeps the current zoom curve, which is how MapCameraConstraints calls this.
		if (zoomCurve != null)
		{
			m_zoomControl.SetAnimationCurve(zoomCurve);
		}
	}
	#endregion


	#region ZOOM CONTROL

	private void OnPinch(float ratio, Vector2 center, bool isOverUIElement)
	{
		if (m_ignoreUIElements || !isOverUIElement)
		{
			m_zoomControl.Calculate(ratio);
			Camera.orthographicSize = m_zoomControl.GetZoom() * m_baseCameraSize;
		}
	}

	private void OnPinchStart(Vector2 center, bool isOverUIElement)
	{
		if (m_ignoreUIElements || !isOverUIElement)
		{
			// Resetting movement stops any drag motion that is still easing out while the pinch
			// runs.
			m_movementControl.Reset();
			m_zoomControl.Reset();
		}
	}

	private void OnPinchEnd(float ratio, Vector2 center, bool isOverUIElement)
	{
		// Check for thresholds
		m_zoomControl.CheckForThreshold(false, 0f);
	}

	#endregion

	#region INIT
	public override void Awake()
	{
		base.Awake();

		m_movementControl.Awake(Camera);

		// The zoom is reset before it is read, so the base zoom is the zoom control's reset value.
		m_zoomControl.Reset();
		m_baseZoomAmount = m_zoomControl.GetZoom();
		m_baseCameraSize = Camera.orthographicSize;
	}

	private void OnEnable()
	{
		GestureMonitor.DragHandlers2D += OnDrag;
		GestureMonitor.ReleaseHandlers += OnDragEnd;
		GestureMonitor.PinchHandlers += OnPinch;
		GestureMonitor.PinchStartHandlers += OnPinchStart;
		GestureMonitor.PinchEndHandlers += OnPinchEnd;

		// The camera registers itself again on every enable.
		ContextUIManager.Instance.GameCamera = this;
	}

	private void OnDisable()
	{
		GestureMonitor.DragHandlers2D -= OnDrag;
		GestureMonitor.ReleaseHandlers -= OnDragEnd;
		GestureMonitor.PinchHandlers -= OnPinch;
		GestureMonitor.PinchStartHandlers -= OnPinchStart;
		GestureMonitor.PinchEndHandlers -= OnPinchEnd;
	}
	#endregion

	#region UPDATE
	private void LateUpdate()
	{
		// Zoom updates first, so movement damping uses this frame's zoom.
		m_zoomControl.Update();
		float zoomDampeningFactor = m_zoomControl.GetZoom();
		Camera.orthographicSize = zoomDampeningFactor * m_baseCameraSize;
		m_movementControl.Update(zoomDampeningFactor);
	}
	#endregion

}
