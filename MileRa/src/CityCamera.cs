using Lorsalio;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.Serialization;

public class CityCamera : GameCamera
{
    /// <summary>
    /// Public if the camera should move to target.
    /// </summary>
    public override bool MoveToTarget
    {
        get { return m_movementControl.MoveToTarget; }
    }

    /// <summary>
    /// Public if the zooming is current zooming to a target.
    /// </summary>
    public override bool ZoomToTarget
    {
        get { return m_zoomControl.IsZooming; }
    }

    /// <summary>
    /// Public gameobject of selected object.
    /// </summary>
    public GameObject TargetGameObject { get; private set; }

    /// <summary>
    /// Whether an object is currently selected.
    /// </summary>
    private bool m_selected;

    /// <summary>
    /// Describes all movement parameters of the camera.
    /// </summary>
    [SerializeField]
    private MovableCamera m_movementControl = new MovableCamera();

    /// <summary>
    /// Defines behaviours needed to make zooming towards gameobjects.
    /// </summary>
    [SerializeField]
    private CameraZoomControl m_zoomControl = new CameraZoomControl();

    /// <summary>
    /// Describes whether the camera should ignore the ui elements.
    /// </summary>
    [SerializeField]
    #pragma warning disable 0414
    private bool m_ignoreUIElements = true;
    #pragma warning restore 0414

    /// <summary>
    /// Current camera zoom relative from its previous position.
    /// </summary>
    private float m_zoom = 1.0f;

    private Vector3 m_viewTarget = Vector3.zero;

    /// <summary>
    /// Initializes camera objects.
    /// </summary>
    public override void Awake()
    {
        base.Awake();

        m_movementControl.Awake(Camera);
    }

    /// <summary>
    /// Dragging method called by the Gesture Manager.
    /// </summary>
    private void OnDrag(
        Vector2 displacement,
        Vector2 position,
        Collider2D collider,
        bool isOverUIElement,
        bool isFirstTouch)
    {
        // A collider that is not this camera or one of its children counts as a hit on a scene
        // object, and the drag is not applied to the camera.
        var isCollidingWithHitDetector =
            collider != null && !TransformUtils
                .IsParentOf(collider.transform, transform);

        // UI-covered drags are dropped only when m_ignoreUIElements is false; with the default
        // true they still pan the camera.
        if (!m_ignoreUIElements && isOverUIElement) return;
        if (!isCollidingWithHitDetector)
            m_movementControl.OnDrag(displacement, m_zoom);
    }

    /// <summary>
    /// Dragging end method called by the Gesture Manager.
    /// </summary>
    private void OnDragEnd(
        Vector2 displacement,
        Vector2 position,
        bool isOverUIElement)
    {
        m_movementControl.OnDragEnd();
    }

    /// <summary>
    /// Pinching method called by the Gesture Manager.
    /// </summary>
    private void OnPinch(
        float ratio,
        Vector2 center,
        bool isOverUIElement)
    {
        // Pinching is ignored while the camera is flying to a target, so a zoom cannot fight the
        // fly-to movement.
        if (m_movementControl.MoveToTarget) return;

        if (!m_ignoreUIElements && isOverUIElement) return;

        m_zoomControl.Calculate(ratio);

        // Zoom is applied as a move along the camera's own forward axis by the change since the
        // last frame, so m_zoom must always hold the value already applied. For example, going
        // from 1.0 to 0.6 moves the camera forward by 0.4.
        var zoom = m_zoomControl.GetZoom();
        transform.Translate(
            Vector3.forward * (m_zoom - zoom),
            transform);
        m_zoom = zoom;
    }

    /// <summary>
    /// Pinch start method called by the Gesture Manager.
    /// </summary>
    private void OnPinchStart(
        Vector2 center,
        bool isOverUIElement)
    {
        if (m_movementControl.MoveToTarget) return;

        if (!m_ignoreUIElements && isOverUIElement)
            return;

        m_movementControl.Reset();
        m_zoomControl.Reset();
    }

    /// <summary>
    /// Pinch end method called by the Gesture Manager.
    /// </summary>
    private void OnPinchEnd(
        float ratio,
        Vector2 center,
        bool isOverUIElement)
    {
        // The zero depth keeps a pinch release from taking on the depth offset that a
        // sub-selection would add.
        m_zoomControl.CheckForThreshold(m_selected, 0f);
    }

    /// <summary>
    /// Initializes class methods.
    /// </summary>
    private void Start()
    {
        m_movementControl.Start(Camera);
        m_movementControl.Reset();

        m_zoomControl.Reset();
        // The starting zoom is recorded without moving the camera, so the first LateUpdate
        // translates only by later changes.
        m_zoom = m_zoomControl.GetZoom();
    }

    /// <summary>
    /// Subscribes drag event handler.
    /// </summary>
    private void OnEnable()
    {
        // If a fly-to was still active when the camera was disabled, it jumps straight to the
        // stored viewport target instead of animating from a stale position.
        if (m_movementControl.MoveToTarget)
        {
            SnapToTarget(m_viewTarget);
        }

        GestureMonitor.DragHandlers2D += OnDrag;
        GestureMonitor.ReleaseHandlers += OnDragEnd;

        GestureMonitor.PinchHandlers += OnPinch;
        GestureMonitor.PinchStartHandlers += OnPinchStart;
        GestureMonitor.PinchEndHandlers += OnPinchEnd;

        // Registers this camera as the shared game camera; CityCameraSubSelection and CityMapView
        // read it from ContextUIManager.
        MonoSingleton<ContextUIManager>.Instance.GameCamera = this;
    }

    /// <summary>
    /// Unsubscribes drag event handler.
    /// </summary>
    private void OnDisable()
    {
        GestureMonitor.DragHandlers2D -= OnDrag;
        GestureMonitor.ReleaseHandlers -= OnDragEnd;

        GestureMonitor.PinchHandlers -= OnPinch;
        GestureMonitor.PinchStartHandlers -= OnPinchStart;
        GestureMonitor.PinchEndHandlers -= OnPinchEnd;
    }

    /// <summary>
    /// Updates camera zoom component.
    /// </summary>
    private void LateUpdate()
    {
        m_zoomControl.Update();

        // While flying and zooming together, the world target is recomputed each frame from the
        // stored viewport point, because the zoom changes which world point that viewport position
        // maps to.
        if (m_movementControl.MoveToTarget && m_zoomControl.IsZooming)
        {
            var target = m_movementControl.ViewportToWorldPoint(m_viewTarget);
            m_movementControl.Refresh(target);
        }

        // Movement runs before the zoom translation so that it uses this frame's stored m_zoom.
        m_movementControl.Update(m_zoom);

        var zoom = m_zoomControl.GetZoom();
        transform.Translate(
            Vector3.forward * (m_zoom - zoom),
            transform);
        m_zoom = zoom;
    }

    /// <summary>
    /// Callback for moving the camera to target.
    /// </summary>
    private void OnMoveToTarget(Vector3 target)
    {
        // The zoom is reset only when no fly-to is already running, so retargeting during a flight
        // keeps the current zoom progress.
        if (!m_movementControl.MoveToTarget)
        {
            m_zoomControl.Reset();
        }

        m_viewTarget = target;
        var worldPosition = m_movementControl.ViewportToWorldPoint(m_viewTarget);
        m_movementControl.MoveTo(worldPosition);
    }

    /// <summary>
    /// Snaps the camera to target.
    /// </summary>
    public void SnapToTarget(Vector3 target)
    {
        var worldPosition = m_movementControl.ViewportToWorldPoint(target);
        m_movementControl.SnapTo(worldPosition);
    }

    /// <summary>
    /// Callback for moving the camera focus to the selected object.
    /// </summary>
    public void OnSelected(
        bool selected,
        GameObject gameObject = null,
        bool subSelection = false)
    {
        m_selected = selected;
        TargetGameObject = gameObject;

        var depth = 0f;
        // For a sub-selection, the absolute local z of the node gives the extra zoom depth. This
        // needs a non-null gameObject.
        if (subSelection)
        {
            depth = TargetGameObject.transform.localPosition.z;
            depth = Mathf.Abs(depth);
        }

        if (selected)
        {
            // Deselecting does not move the camera; only the zoom threshold check runs, with
            // selected false.
            OnMoveToTarget(gameObject.transform.position);
        }

        m_zoomControl.CheckForThreshold(m_selected, depth);
    }

    /// <summary>
    /// Callback for clearing the current selection.
    /// </summary>
    public void OnDeselected()
    {
        OnSelected(false, null, false);
    }
}
