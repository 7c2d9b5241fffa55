using UnityEngine;

[System.Serializable]
public class MovableCamera : Camera3DMovementControl
{
    // Track if the camera is currently being dragged by the player.
    private bool m_dragging;

    // This will be the point that the camera moves to if the player steps away while it is moving.
    private Vector3 m_cameraTarget = Vector3.zero;
    // This is the direction in which the camera points for travel
    private Vector3 m_targetDirection = Vector3.zero;

    // Acceleration and Deceleration
    private float m_sqrDistanceToTarget;
    private float m_moveToTargetVelocity;

    [SerializeField]
    private float m_targetAcceleration = 150f;
    [SerializeField]
    private float m_targetDeceleration = 50f;
    [SerializeField]
    private float m_targetMaxVelocity = 100f;

    // Track whether, or not, the camera is moving to a target
    public bool MoveToTarget { get; protected set; }

    public Vector3 position => Camera.transform.position;

    public void Awake(Camera camera)
    {
        Start(camera);

        Reset();
    }

    public override void Reset()
    {
        base.Reset();
        // Drag related
        m_dragging = false;

        // Move to target
        MoveToTarget = false;
        m_moveToTargetVelocity = 0;

    }

    public void SnapTo(Vector3 position)
    {
        Reset();
        Camera.transform.position = position;
    }

    public void MoveTo(Vector3 target)
    {
        // If the Player starts moving the camera whilst it is stepping towards the target
        m_dragging = false;  // Clear dragging will turn-off ease-in on the camera.

        // A new target during a glide keeps the current speed. Only a glide that starts from rest
        // resets the speed and inertia.
        if (!MoveToTarget)
        {
            Reset();
            MoveToTarget = true;
        }

        m_cameraTarget = target;
        m_targetDirection = (m_cameraTarget - Camera.transform.position).normalized;
        m_sqrDistanceToTarget = (m_cameraTarget - Camera.transform.position).sqrMagnitude;
    }

    public void Refresh(Vector3 target)
    {
        if (MoveToTarget)
        {
            m_cameraTarget = target; // just update target as the direction should stay the same
            // Only the direction is recomputed. The remaining distance is left as it was and is
            // refreshed on the next Update step.
            m_targetDirection = (m_cameraTarget - Camera.transform.position).normalized;
        }
    }

    public void Update(float zoom)
    {
        if (MoveToTarget)
        {
            // Exact equality holds once the snap below has set the position to the target, which
            // ends the glide.
            MoveToTarget = Camera.transform.position != m_cameraTarget;
        }

        if (MoveToTarget)
        {
            var cameraPosition = Camera.transform.position;

            // Compares against the squared distance, so the stopping distance v²/(2·decel) is
            // squared too. At 100 speed and 50 decel it is 100 units, which is 10000 squared.
            float stoppingDistanceCheck = (m_moveToTargetVelocity * m_moveToTargetVelocity) / (2f * m_targetDeceleration);
            stoppingDistanceCheck = stoppingDistanceCheck * stoppingDistanceCheck;

            if (m_sqrDistanceToTarget <= stoppingDistanceCheck)
            {   // Slow down to 0
                // Deceleration is chosen so the speed reaches zero over the remaining distance (a
                // = v²/2d) rather than using the fixed deceleration.
                float v2 = (m_moveToTargetVelocity * m_moveToTargetVelocity) / (2f * Mathf.Sqrt(m_sqrDistanceToTarget));

                m_moveToTargetVelocity -= v2 * Time.deltaTime;
                m_moveToTargetVelocity = Mathf.Max(m_moveToTargetVelocity, 0);
            }
            else
            {   // Speed up to the Max Speed
                if (m_moveToTargetVelocity < m_targetMaxVelocity)
                {
                    m_moveToTargetVelocity += m_targetAcceleration * Time.deltaTime;
                    m_moveToTargetVelocity = Mathf.Min(m_moveToTargetVelocity, m_targetMaxVelocity);
                }
            }

            cameraPosition += m_targetDirection * m_moveToTargetVelocity * Time.deltaTime;

            m_sqrDistanceToTarget = (cameraPosition - m_cameraTarget).sqrMagnitude;

            // A dot product of zero or less means this step passed the target, so it snaps instead
            // of overshooting.
            float cameraDotTarget = Vector3.Dot(m_targetDirection, m_cameraTarget - cameraPosition);

            if (m_sqrDistanceToTarget < 0.01f || cameraDotTarget <= 0f)
            {   // Snap to Target if the camera is close
                cameraPosition = m_cameraTarget;
            }

            Camera.transform.position = cameraPosition;

        }
        else
        {
            // Ease-out inertia runs only when the player is not dragging.
            Update(zoom, !m_dragging);
        }
    }

    // Control movement within the limits of the map.
    public void OnDrag(Vector2 displacement, float zoom)
    {
        // Drags are ignored while gliding to a target.
        if (!MoveToTarget)
        {
            // just started dragging
            if (!m_dragging)
            {
                Reset();
            }

            // Screen displacement is negated and mapped onto the XZ plane, so the map follows the
            // finger.
            var newOffset = new Vector3(-displacement.x, 0, -displacement.y);
            newOffset = CalculateOffset(newOffset, zoom);

            m_dragging = true;
            if (newOffset != Vector3.zero)
            {
                AddInertia(newOffset);
                Camera.transform.position += newOffset;
            }
        }
    }

    public void OnDragEnd()
    {
        if (m_dragging)
        {
            m_dragging = false;
        }
    }
}
