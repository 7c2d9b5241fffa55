/*
 * Tracks a time along a zoom AnimationCurve and returns the curve's value there as the zoom. Reset
 * records the current time as a gesture start. Calculate then sets the time from that start
 * divided by a ratio, clamped to the curve's key span. CheckForThreshold starts an eased return
 * when the time leaves the allowed range, and Update advances that return until it ends.
 */
#pragma warning disable 0649

using System;
using UnityEngine;

[Serializable]
public class CameraZoomControl : CameraControl {
    [SerializeField]
    public AnimationCurve m_animCurve;

    private float m_curvePoint;
    private float m_lerpTime;
    private Lorsalio.Utils.MathUtils.FloatFromTo m_fromTo;
    private float m_curvePointStart;

    public void SetAnimationCurve(AnimationCurve curve)
    {
        this.m_animCurve = curve;
        this.Reset();
    }

    public void Reset()
    {
        // Later Calculate calls scale from this snapshot, and any running return is cancelled.
        this.m_curvePointStart = this.m_curvePoint;
        this.m_lerpTime = 0;
        this.m_fromTo = null;
    }

    /// <param name="ratio">Typically contentSize / viewPortSize</param>
    public void Calculate(float ratio)
    {

        var zoomOutTime = this.m_animCurve[0].time;
        var zoomInTime = this.m_animCurve[m_animCurve.length - 1].time;

        float newCurvePoint = this.m_curvePointStart - zoomOutTime;
        // With keys at 0 and 2, a start of 1.5 and a ratio of 2, the point becomes 0 + clamp(0.75,
        // 0, 2) = 0.75.
        this.m_curvePoint = zoomOutTime + Mathf.Clamp(newCurvePoint * ( 1 / ratio), 0.0f, zoomInTime - zoomOutTime);
    }

     public void SetCurveToMax()
    {
        this.m_curvePoint = m_maxCurveTime;
    }

    public void SetCurveToMin()
    {
        this.m_curvePoint = m_minCurveTime;
    }

    public void Update()
    {
        if (this.m_fromTo != null)
        {
            // Progress rises by deltaTime / m_lerpBackTime and stops at 1; with 0.5 the return
            // takes half a second.
            this.m_lerpTime = Mathf.Min(this.m_lerpTime + Time.deltaTime / this.m_lerpBackTime, 1);
            this.m_curvePoint = this.m_fromTo.Evaluate(this.m_lerpTime);

            if(this.m_lerpTime == 1)
            {
                this.m_fromTo = null;
                this.m_lerpTime = 0;
            }
        }
    }

    public bool IsZooming
    {
        get { return !(this.m_fromTo == null); }
    }

     public float GetZoom()
    {
        return this.m_animCurve.Evaluate(this.m_curvePoint);
    }

    public void CheckForThreshold(bool isSelected = false, float percentageCurveOffset = 0)
    {
        var minCurveTime = isSelected ? this.m_selectedMinCurveTime : this.m_minCurveTime;
        var maxCurveTime = isSelected ? this.m_selectedMaxCurveTime : this.m_maxCurveTime;

        if (isSelected)
        {
            HLAssert.True(percentageCurveOffset >= 0, "Expected a positive percentageCurveOffset.");
            // The selected range is shifted by a percentage of the normal range: a span of 2 and
            // 25% move both limits up by 0.5.
            var curveDiff = this.m_maxCurveTime - this.m_minCurveTime;
            var appliedCurveOffset = curveDiff * (percentageCurveOffset/100.0f);
            minCurveTime += appliedCurveOffset;
            maxCurveTime += appliedCurveOffset;
        }
        // Inside the range nothing starts, and an already running return is left as it is.
        if (this.m_curvePoint < minCurveTime)
        {
            this.m_fromTo = new Lorsalio.Utils.MathUtils.FloatFromTo(this.m_curvePoint, minCurveTime, this.m_lerpBackExponent);
        }
        else if (this.m_curvePoint > maxCurveTime)
        {
            this.m_fromTo = new Lorsalio.Utils.MathUtils.FloatFromTo(this.m_curvePoint, maxCurveTime, this.m_lerpBackExponent);
        }
    }
}
