/*
 * Moves a camera over a horizontal plane and keeps its view inside a BoxCollider, with elastic
 * overshoot and decaying inertia. Start must run first. It stores the camera and the inspector
 * scale and collider. InitConstraints then derives the three corner offsets and two edge lengths
 * that the clamp routines read. Each Update clamps the camera position through
 * ClampToContentBounds, which uses an axis-aligned clamp for an unrotated collider and two
 * viewport-corner projections otherwise, then can add the inertia and the rubber-band overstretch.
 * CalculateOffset runs the same clamp on a pan offset, so callers get that offset damped by the
 * curves near the edges.
 */
#pragma warning disable 0649

using System;
using UnityEngine;

[Serializable]
public class Camera3DMovementControl : CameraControl
{
    // The constraints for m_animHzCurve and m_animVtCurve are as follows:
    // Constraint 1: start and end values of the animation curve cannot decrease
    // Constraint 2: the animation curve has to reach zero.
    [SerializeField]
    public AnimationCurve m_animHzCurve;
    [SerializeField]
    public AnimationCurve m_animVtCurve;

    /// <summary>
    /// Bounds the camera moves within. InitConstraints replaces it and falls back to the collider
    /// captured in Start when given null.
    /// </summary>
    [SerializeField]
    public BoxCollider m_collider;

    /// <summary>
    /// When set, Start resizes the stored collider from the largest supported map size before the
    /// corners are computed.
    /// </summary>
    [SerializeField]
    private bool dynamicColliderSize;

    /// <summary>
    /// Per-axis multiplier on pan offsets and on zoom in the clamp. InitConstraints sets it to zero
    /// to lock the camera and otherwise restores the value captured in Start.
    /// </summary>
    [SerializeField]
    public Vector2 m_scaleFactor = Vector2.one;
    /// <summary>
    /// Factor applied to m_inertia on every Update: with 0.1, an inertia of 4 becomes 0.4, then
    /// 0.04.
    /// </summary>
    [SerializeField]
    public float m_inertiaAcceleration = 0.1f;
    /// <summary>
    /// Passed to RubberDelta; the rotated-collider path scales it by 0.0001.
    /// </summary>
    [SerializeField]
    public float m_elasticity = 0.55f;

    /// <summary>
    /// Corner offsets from the collider's transform position, set by InitConstraints. tl to tr
    /// spans the horizontal edge and tl to bl the vertical one.
    /// </summary>
    private Vector3 localtl = Vector3.zero;
    private Vector3 localtr = Vector3.zero;
    private Vector3 localbl = Vector3.zero;
    /// <summary>
    /// Velocity added to the position in Update when elastic movement is active. A rotated-collider
    /// clamp clears it per axis when it hits an edge.
    /// </summary>
    private Vector3 m_inertia = new Vector3(0, 0, 0);

    /// <summary>
    /// Inspector values captured in Start so InitConstraints can restore them after a lock or a
    /// temporary collider.
    /// </summary>
    private Vector2 storedMovementSpeed;
    private BoxCollider storedBoxCollider;

    /// <summary>
    /// Lengths of the tl-tr and tl-bl edges, used to turn dot products into 0-to-1 coordinates
    /// along each edge.
    /// </summary>
    private float m_axisHzMagnitude;
    private float m_axisVtMagnitude;

    protected Camera Camera { get { return m_camera; } }

    private Camera m_camera;
    /// <summary>
    /// Must be called before any other method, since every camera query goes through m_camera.
    /// </summary>
    public void Start(Camera camera)
    {
        m_camera = camera;
        storedMovementSpeed = m_scaleFactor;
        storedBoxCollider = m_collider;

        // storedBoxCollider is the same object as m_collider here, so the resize also changes the
        // collider that InitConstraints reads next.
        if (dynamicColliderSize)
        {
            int maxGridRange = MileRa.GameDefinitions.GlobalSettingAsInt(MileRa.GlobalSettings.MaxSupportedMapSize);
            storedBoxCollider.size = Lorsalio.Grid.GridReferenceToPosition(maxGridRange, maxGridRange, Lorsalio.Grid.TileShape.Square) * 2;
        }

        InitConstraints(m_collider, false);
    }

    public void InitConstraints(BoxCollider boxCollider, bool lockCameraInPlace)
    {
        // A zero scale makes CalculateOffset return a zero offset, so the camera cannot be panned.
        m_scaleFactor = lockCameraInPlace == true ? Vector2.zero : storedMovementSpeed;
        m_collider = boxCollider != null ? boxCollider : storedBoxCollider;
        // Both the argument and the stored collider are null: only inertia is cleared, and the
        // previous corners are kept.
        if (this.m_collider == null)
        {
            this.Reset();
            return;
        }
        // Each corner is the collider center plus the rotated half-size, with sign flips on x and
        // y; all three use the positive z half-size.
        Quaternion worldRotation = this.m_collider.transform.rotation;
        Vector3 localSize = this.m_collider.size;
        this.localtl = this.m_collider.center + worldRotation * new Vector3(-localSize.x, -localSize.y, localSize.z) * 0.5f;
        this.localtr = this.m_collider.center + worldRotation * new Vector3(localSize.x, -localSize.y, localSize.z) * 0.5f;
        this.localbl = this.m_collider.center + worldRotation * new Vector3(-localSize.x, localSize.y, localSize.z) * 0.5f;

        // The local distances of the collider's corners, for calculating UV coordinates
        float sizeSqrHz = (this.localtr - this.localtl).sqrMagnitude;
        float sizeSqrVt = (this.localbl - this.localtl).sqrMagnitude;

        // Square roots of the squared edge lengths; ClampCameraToWorldCollider squares them again
        // as the divisor of its projections.
        this.m_axisHzMagnitude = Mathf.Sqrt(sizeSqrHz);
        this.m_axisVtMagnitude = Mathf.Sqrt(sizeSqrVt);

        this.Reset();
    }

    /// <summary>
    /// Stops any remaining drift. It is called after every constraint change so old inertia does
    /// not carry into the new bounds.
    /// </summary>
    public virtual void Reset()
    {
        this.m_inertia = Vector3.zero;
    }

    /// <summary>
    /// Convert viewport offset to frustrum offset.
    /// </summary>
    public Vector3 CalculateOffset(Vector3 offset, float zoom)
    {
        // Both points use the camera's local height as viewport depth, so their difference is how
        // far the view moves in world space for this viewport offset. offset.z feeds viewport y.
        Vector3 centerViewpoint = m_camera.ViewportToWorldPoint(new Vector3(0.5f, 0.5f, m_camera.transform.localPosition.y));
        Vector3 offsetViewpoint = m_camera.ViewportToWorldPoint(new Vector3(0.5f + offset.x, 0.5f + offset.z, m_camera.transform.localPosition.y));
        Vector3 worldoffset = offsetViewpoint - centerViewpoint;
        // Multiplying by a Vector3 converts it to a Vector4 with w = 0, so only rotation and scale
        // apply. The offset is scaled on the camera's own axes and turned back, then its height is
        // dropped so panning stays flat.
        worldoffset = m_camera.transform.worldToLocalMatrix * worldoffset;
        worldoffset.x *= m_scaleFactor.x;
        worldoffset.y *= m_scaleFactor.y;
        worldoffset = m_camera.transform.localToWorldMatrix * worldoffset;
        worldoffset.y = 0;
        Vector3 newPosition = m_camera.transform.localPosition + worldoffset;

        Vector3 overshootOffset = worldoffset;
        Vector3 worldOverstretchOffset = Vector3.zero;
        // Only the damped offset is returned; this method does not use the clamped position or the
        // overstretch from this pass.
        newPosition = ClampToContentBounds(newPosition, zoom * m_scaleFactor, ref overshootOffset, out worldOverstretchOffset);

        return overshootOffset;
    }

    /// <summary>
    /// Returns the point at camera height that would center the given world point, found by moving
    /// it back along the view's central ray. With the point at y 0, the camera at y 10 and ray
    /// direction y -0.5, length is 20 and the result lands at y 10.
    /// </summary>
    public Vector3 ViewportToWorldPoint(Vector3 world)
    {
        Ray ray = m_camera.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0));
        float length = (world.y - m_camera.transform.localPosition.y) / ray.direction.y;
        return world - length * ray.direction;
    }

    /// <param name="localPosition">The target frustrum location.</param>
    /// <param name="animOffset">An in/out parameter. Receives the current animation camera offset, which will be clamped.</param>
    /// <param name="overStretchOffset">Returns the overstretching amount.</param>
    private Vector3 ClampToContentBounds(Vector3 localPosition, Vector2 zoom, ref Vector3 animOffset, out Vector3 overStretchOffset)
    {
        overStretchOffset = Vector3.zero;

        if (this.m_collider != null)
        {
            // An unrotated collider allows a plain clamp against its axis-aligned bounds; a
            // rotated one needs projections onto its edges.
            if (this.m_collider.transform.rotation == Quaternion.identity)
            {
                this.ClampCameraToLocalCollider(ref localPosition, zoom, ref animOffset, ref overStretchOffset);
            }
            else
            {
                // Testing the bottom-left and top-right viewport corners keeps both sides of the
                // visible area inside the collider.
                this.ClampCameraToWorldCollider(ref localPosition, new Vector3(0, 0), zoom, ref animOffset, ref overStretchOffset);
                this.ClampCameraToWorldCollider(ref localPosition, Vector3.one, zoom, ref animOffset, ref overStretchOffset);
            }
        }
        else
        {
            // Without a collider there are no edges, so the offset is scaled by the value of each
            // curve's first key.
            animOffset.x *= m_animHzCurve[0].value;
            animOffset.z *= m_animVtCurve[0].value;
        }
        return localPosition;
    }

    /// <param name="localPosition">An in/out parameters for frustrum position.</param>
    /// <param name="zoom">The zoom level.</param>
    /// <param name="overStretchOffset">Receives the elastic parameters.</param>
    private void ClampCameraToLocalCollider(ref Vector3 localPosition, Vector2 zoom, ref Vector3 animOffset, ref Vector3 overStretchOffset)
    {
        // Right
        localPosition.x = Mathf.Clamp(localPosition.x, this.m_collider.bounds.min.x, this.m_collider.bounds.max.x);
        // Top
        localPosition.z = Mathf.Clamp(localPosition.z, this.m_collider.bounds.min.z, this.m_collider.bounds.max.z);

        // The overstretch zone is the curve's time span times the zoom for this axis; with keys at
        // 0 and 1 and zoom 2, it is 2 units wide at each edge.
        var boundsOffsetHZ = (m_animHzCurve[m_animHzCurve.length - 1].time - m_animHzCurve[0].time) * zoom.x;
        if (localPosition.x < this.m_collider.bounds.min.x + boundsOffsetHZ)
        {
            // Distance into the zone from the min edge, from 0 up to the zone width because the
            // position was already clamped. With min 0, a zone of 2 and position 0.5, it is 1.5,
            // and the offset is scaled by the curve at 1.5.
            var overstretch = this.m_collider.bounds.min.x + boundsOffsetHZ - localPosition.x;
            overStretchOffset.x = CameraControl.RubberDelta(overstretch, boundsOffsetHZ, this.m_elasticity);
            animOffset.x *= m_animHzCurve.Evaluate(overstretch);
        }
        else if (localPosition.x > this.m_collider.bounds.max.x - boundsOffsetHZ)
        {
            // Near the max edge this value is negative, so the curve is sampled at its negation.
            var overstretch = this.m_collider.bounds.max.x - boundsOffsetHZ - localPosition.x;
            overStretchOffset.x = CameraControl.RubberDelta(overstretch, boundsOffsetHZ, this.m_elasticity);
            animOffset.x *= m_animHzCurve.Evaluate(-overstretch);
        }
        else
        {
            // Outside both zones the offset is scaled by the curve value at time 0.
            animOffset.x *= m_animHzCurve.Evaluate(0);
        }

        // Same treatment along z, with the vertical curve and zoom.y.
        var boundsOffsetVT = (m_animVtCurve[m_animVtCurve.length - 1].time - m_animVtCurve[0].time) * zoom.y;
        if (localPosition.z < this.m_collider.bounds.min.z + boundsOffsetVT)
        {
            var overstretch = this.m_collider.bounds.min.z + boundsOffsetVT - localPosition.z;
            overStretchOffset.z = CameraControl.RubberDelta(overstretch, boundsOffsetVT, this.m_elasticity);
            animOffset.z *= m_animVtCurve.Evaluate(overstretch);
        }
        else if (localPosition.z > this.m_collider.bounds.max.z - boundsOffsetVT)
        {
            var overstretch = this.m_collider.bounds.max.z - boundsOffsetVT - localPosition.z;
            overStretchOffset.z = CameraControl.RubberDelta(overstretch, boundsOffsetVT, this.m_elasticity);
            animOffset.z *= m_animVtCurve.Evaluate(-overstretch);
        }
        else
        {
            animOffset.z *= m_animVtCurve.Evaluate(0);
        }
    }

    /// <summary>
    /// Clamps the ground point seen through one viewport coordinate to the rotated collider's
    /// parallelogram, then applies the curves and elasticity in that parallelogram's coordinates.
    /// </summary>
    private void ClampCameraToWorldCollider(ref Vector3 localPosition, Vector3 coord, Vector2 zoom, ref Vector3 animOffset, ref Vector3 overStretchOffset)
    {
        Vector3 colliderPosition = this.m_collider.transform.position;
        Vector3 worldtl = colliderPosition + this.localtl;
        Vector3 worldtr = colliderPosition + this.localtr;
        Vector3 worldbl = colliderPosition + this.localbl;

        Vector3 worldPosition = localPosition;


        // Start constrainting the coordinates

        Ray ray = this.m_camera.ViewportPointToRay(coord);

        // Distance along the ray to the horizontal plane at the position's height, where the
        // viewport point is projected.
        float rayLength = (localPosition.y - ray.origin.y) / ray.direction.y;

        Vector3 viewPositionPlane = ray.GetPoint(rayLength); ;

        // Projection onto the tl-to-tr edge divided by its squared length gives 0 at tl and 1 at
        // tr. With an edge of length 10 and a point 12 units along it, uvHz is 1.2, so the
        // position moves back by 0.2 of the edge (2 units) and horizontal inertia stops.
        float uvHz = Vector3.Dot(viewPositionPlane - worldtl, worldtr - worldtl) / (this.m_axisHzMagnitude * this.m_axisHzMagnitude);
        if (uvHz < 0)
        {
            localPosition = localPosition - uvHz * (worldtr - worldtl);
            uvHz = 0;
            this.m_inertia.x = 0;
        }
        else if (uvHz > 1)
        {
            localPosition = localPosition - (uvHz - 1) * (worldtr - worldtl);
            uvHz = 1;
            this.m_inertia.x = 0;
        }

        // Same projection, onto the tl-to-bl edge.
        float uvVt = Vector3.Dot(viewPositionPlane - worldtl, worldbl - worldtl) / (this.m_axisVtMagnitude * this.m_axisVtMagnitude);
        if (uvVt < 0)
        {
            localPosition = localPosition - uvVt * (worldbl - worldtl);
            uvVt = 0;
            this.m_inertia.z = 0;
        }
        else if (uvVt > 1)
        {
            localPosition = localPosition - (uvVt - 1) * (worldbl - worldtl);
            uvVt = 1;
            this.m_inertia.z = 0;
        }

        // The clamped coordinates are turned back into distances along each edge so they can be
        // compared with the curve spans.
        Vector3 worldPositionUV = new Vector3(uvHz * this.m_axisHzMagnitude, 0.0f, uvVt * this.m_axisVtMagnitude);
        // The offset is compared in camera-local axes so its sign gives the direction of travel
        // relative to the view.
        animOffset = m_camera.transform.worldToLocalMatrix * animOffset;

        // Unlike the axis-aligned path, the zone width here is the curve span alone, without zoom.
        var boundsOffsetHZ = (m_animHzCurve[m_animHzCurve.length - 1].time - m_animHzCurve[0].time);
        if (worldPositionUV.x < boundsOffsetHZ)
        {
            var overstretch = boundsOffsetHZ - worldPositionUV.x;
            overStretchOffset += CameraControl.RubberDelta(overstretch, boundsOffsetHZ, this.m_elasticity * 0.0001f) * (worldtr - worldtl);
            // Damped only when moving outward toward the near edge; moving back inward keeps full
            // speed.
            if (animOffset.x < 0)
            {
                animOffset.x *= m_animHzCurve.Evaluate(overstretch);
            }
        }
        else if (this.m_axisHzMagnitude - worldPositionUV.x < boundsOffsetHZ)
        {
            // Negative inside the far zone; the curve is sampled at its negation, and only motion
            // toward that edge is damped.
            var overstretch = this.m_axisHzMagnitude - worldPositionUV.x - boundsOffsetHZ;
            overStretchOffset += CameraControl.RubberDelta(overstretch, boundsOffsetHZ, this.m_elasticity * 0.0001f) * (worldtr - worldtl);
            if (animOffset.x > 0)
            {
                animOffset.x *= m_animHzCurve.Evaluate(-overstretch);
            }
        }
        else
        {
            animOffset.x *= m_animHzCurve.Evaluate(0);
        }

        // Vertical edge handled the same way, with the tl-to-bl edge vector as the overstretch
        // direction.
        var boundsOffsetVT = (m_animVtCurve[m_animVtCurve.length - 1].time - m_animVtCurve[0].time);
        if (worldPositionUV.z < boundsOffsetVT)
        {
            var overstretch = boundsOffsetVT - worldPositionUV.z;
            overStretchOffset += CameraControl.RubberDelta(overstretch, boundsOffsetVT, this.m_elasticity * 0.0001f) * (worldbl - worldtl);
            if (animOffset.z < 0)
            {
                animOffset.z *= m_animVtCurve.Evaluate(overstretch);
            }
        }
        else if (this.m_axisVtMagnitude - worldPositionUV.z < boundsOffsetVT)
        {
            var overstretch = this.m_axisVtMagnitude - worldPositionUV.z - boundsOffsetVT;
            overStretchOffset += CameraControl.RubberDelta(overstretch, boundsOffsetVT, this.m_elasticity * 0.0001f) * (worldbl - worldtl);
            if (animOffset.z > 0)
            {
                animOffset.z *= m_animVtCurve.Evaluate(-overstretch);
            }
        }
        else
        {
            animOffset.z *= m_animVtCurve.Evaluate(0);
        }

        // Back to world axes before the height is dropped.
        animOffset = m_camera.transform.localToWorldMatrix * animOffset;

        animOffset.y = 0;
        // Each overstretch component is limited to one unit, and y is zeroed so the camera height
        // is not pushed.
        overStretchOffset.x = Mathf.Clamp(overStretchOffset.x, -1, 1);
        overStretchOffset.y = 0;
        overStretchOffset.z = Mathf.Clamp(overStretchOffset.z, -1, 1);

        // Restores the height the caller passed, undoing any vertical change from the edge
        // corrections.
        localPosition.y = worldPosition.y;
    }

    /// <summary>
    /// Call once per frame after Start; zoom scales the overstretch zones of the axis-aligned path.
    /// </summary>
    public void Update(float zoom, bool elasticActive)
    {
        // animOffset starts at zero, so curve scaling in this clamp has no effect; only the
        // position and the overstretch are used.
        Vector3 animOffset = Vector3.zero, overStretchOffset;
        Vector3 cameraPosition = this.Camera.transform.position;

        // Step 1:
        // Update clamped camera position.
        cameraPosition = ClampToContentBounds(cameraPosition, zoom * m_scaleFactor, ref animOffset, out overStretchOffset);

        // Step 2:
        // Update elastic camera position.
        // The elastic one includes the inertia effect and the overstretching.
        if (elasticActive)
        {
            // Inertia is only added when elastic movement is on, but it decays on every call.
            cameraPosition += this.m_inertia;
            cameraPosition += overStretchOffset;
        }

        // Update inertia effects
        this.m_inertia *= this.m_inertiaAcceleration;

        // Apply the position to the camera.
        this.Camera.transform.position = cameraPosition;
    }

    /// <summary>
    /// Averages the new offset with the current inertia: (2,0,0) plus (4,0,0) gives (3,0,0).
    /// </summary>
    public void AddInertia(Vector3 offset)
    {
        this.m_inertia = (m_inertia + offset) * 0.5f;
    }
}
