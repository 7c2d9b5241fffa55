/*
 * Moves a 2D view's position one step within content of a given size. CalculateOffset stores where
 * the view's edges sit, as fractions of the content, in m_curveRect, and scales a move offset by
 * the two curves at the leading edge. Update reads that rect on its next call to pull the view
 * back elastically past m_minCurveTime or m_maxCurveTime. It then adds and damps m_inertia, which
 * AddInertia feeds and ClampToContentBounds zeroes when it pins an edge.
 */
using System;
using Lorsalio.Extensions;
using UnityEngine;

[System.Serializable]
public class Camera2DMovementControl : CameraControl
{
    // ------------------------------------------------------------------------
    // Public Parameters

    [SerializeField]
    public AnimationCurve m_animHzCurve;

    [SerializeField]
    public AnimationCurve m_animVtCurve;

    /// <summary>
    /// Multiplier applied to m_inertia at the end of every Update; at 0.1 an inertia of 5 falls to
    /// 0.5, then 0.05.
    /// </summary>
    [SerializeField]
    public float m_inertiaAcceleration             = 0.1f;

    [SerializeField]
    public float m_elasticity                      = 0.55f;  // Amount of elasticity for movement scroll.

    // ------------------------------------------------------------------------
    // Private State

    private Vector3 m_inertia                      = new Vector3(0, 0, 0);

    /// <summary>
    /// View edges as fractions of the scaled content, written by CalculateOffset and read by the
    /// following Update's elasticity checks.
    /// </summary>
    protected Rect m_curveRect   = new Rect();

    // ------------------------------------------------------------------------
    // Methods
    public void Reset()
    {
        // Zero-size rect at the middle of the curve range, e.g. (0.5, 0.5) for times 0 and 1, so
        // the next Update finds no edge past either limit.
        m_curveRect = new Rect((m_minCurveTime + m_maxCurveTime) / 2f, (m_minCurveTime + m_maxCurveTime) / 2f, 0f, 0f);
        m_inertia   = Vector3.zero;
    }
    
    // ------------------------------------------------------------------------
    public Vector3 CalculateOffset(Vector3 localPosition, Vector3 offset, Vector3 localScale, Vector2 contentBounds, Vector2 viewBounds)
    {
        // The view size divided by scale, placed half on each side of the position.
        var maxPos = localPosition.xy() + (viewBounds.Divide(localScale.xy()) / 2);
        var minPos = localPosition.xy() - (viewBounds.Divide(localScale.xy()) / 2);

        Vector2 bounds = Vector2.Scale(contentBounds, localScale);

        // Example: content 100 at scale 2 gives bounds 200; view 100 at x 0 gives maxPos 25 and
        // minPos -25, so xMin is (100-25)/200 = 0.375 and xMax 0.625.
        m_curveRect.min = ((bounds / 2) - maxPos).Divide(bounds);
        m_curveRect.max = ((bounds / 2) - minPos).Divide(bounds);

        // clamp the xmin, max and ymin, max to be within range
        float minX = m_animHzCurve[0].time;
        // Both curves need at least one key, since their first and last keys are read.
        float maxX = m_animHzCurve[m_animHzCurve.length - 1].time;
        float minY = m_animVtCurve[0].time;
        float maxY = m_animVtCurve[m_animVtCurve.length - 1].time;                
        m_curveRect.Clamp(minX, maxX, minY, maxY);

        if (offset.x != 0) {
            // A positive move is scaled by the curve at xMin and a negative one at xMax; a zero
            // component is left untouched.
            offset.x *= m_animHzCurve.Evaluate((offset.x > 0) ? m_curveRect.xMin : m_curveRect.xMax);
        }

        if (offset.y != 0) {
            offset.y *= m_animVtCurve.Evaluate((offset.y > 0) ? m_curveRect.yMin : m_curveRect.yMax);
        }
        
        return offset;
    }

    // ------------------------------------------------------------------------
    private Vector2 ClampToContentBounds(Vector3 localPosition, Vector3 localScale, Vector2 contentBounds, Vector2 viewBounds)
    {
        Vector3 view = viewBounds.Divide(localScale.xy());
        Vector3 bounds = Vector3.Scale(contentBounds, localScale);

        // Shifts to the lower corner and clamps it at -bounds/2, then to the upper corner and
        // clamps at bounds/2, then back to the centre. When the view is wider than the content,
        // the upper clamp runs last and wins. Any clamp zeroes inertia.
        localPosition -= view / 2;

        if (localPosition.x < -bounds.x / 2) {
            localPosition.x = -bounds.x / 2;
            m_inertia = Vector3.zero;
        }
        if (localPosition.y < -bounds.y / 2) {
            localPosition.y = -bounds.y / 2;
            m_inertia = Vector3.zero;
        }

        localPosition += view;

        if (localPosition.x > bounds.x / 2) {
            localPosition.x = bounds.x / 2;
            m_inertia = Vector3.zero;
        }
        if (localPosition.y >  bounds.y / 2) {
            localPosition.y =  bounds.y / 2;
            m_inertia = Vector3.zero;
        }

        localPosition -= view / 2;

        return localPosition;
    }

    // ========================================================================
    public Vector3 Update(Vector3 localPosition, Vector3 localScale, Vector2 contentBounds, Vector2 viewBounds, bool elasticActive)
    {
        if (elasticActive) {
             
            // calculate the offset based on the user defined curve and the constraints of the curve region
            Vector3 offset = Vector3.zero;


            // since the curve is going to rescale offset, by adding to it prior to scaling we can add elasticity outside the [0 - 1] bounds of animCurve.
            // this easily calculates the delta off the edge of the plane that the elasticity should pull from, directly regardless of scale.

            // apply elasticity
            if (m_curveRect.xMin < m_minCurveTime) {

                // Uses m_curveRect from the previous CalculateOffset call and turns the overshoot
                // fraction into content units: content 100, xMin -0.1, minimum 0 and scale 1 give
                // 5.
                var delta = 0.5f * contentBounds.x * (m_minCurveTime - m_curveRect.xMin) / localScale.x;
                offset.x = RubberDelta(delta, viewBounds.x, m_elasticity);

            } else if (m_curveRect.xMax > m_maxCurveTime) {

                var delta = 0.5f * contentBounds.x * (m_maxCurveTime - m_curveRect.xMax) / localScale.x;
                offset.x = RubberDelta(delta, viewBounds.x, m_elasticity);

            }

            if (m_curveRect.yMin < m_minCurveTime) {

                var delta = 0.5f * contentBounds.y * (m_minCurveTime - m_curveRect.yMin) / localScale.y;
                offset.y = RubberDelta(delta, viewBounds.y, m_elasticity);

            } else if (m_curveRect.yMax > m_maxCurveTime) {

                var delta = 0.5f * contentBounds.y * ( m_maxCurveTime - m_curveRect.yMax) / localScale.y;
                offset.y = RubberDelta(delta, viewBounds.y, m_elasticity);

            }

            // Inertia is added before the rect is recomputed, so the curve scaling sees the moved
            // position.
            localPosition += m_inertia;

            // The curve-scaled offset is what gets subtracted.
            offset = CalculateOffset(localPosition, offset, localScale, contentBounds, viewBounds);
            localPosition -= offset;
        }

        localPosition = ClampToContentBounds(localPosition, localScale, contentBounds, viewBounds);

        // dampen inertia for new frame
        m_inertia *= m_inertiaAcceleration;

        return localPosition;
    }

    // ------------------------------------------------------------------------
    public void AddInertia(Vector3 offset)
    {
        // Averages stored inertia with the new offset: (4,0,0) plus (2,0,0) stores (3,0,0).
        m_inertia = (m_inertia + offset) * 0.5f;
    }
}
