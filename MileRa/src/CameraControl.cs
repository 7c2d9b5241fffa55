#pragma warning disable 0649

using System;
using UnityEngine;

[Serializable]
public class CameraControl {
    // m_minCurveTime is the minimal valid unzoomed boundary for the camera
    [SerializeField]
    public float m_minCurveTime = -1.0f;

    // m_maxCurveTime is the maximum valid unzoomed boundary for the camera
    [SerializeField]
    public float m_maxCurveTime = 1.0f;

    [SerializeField]
    public float m_selectedMinCurveTime = -1.0f;

    [SerializeField]
    public float m_selectedMaxCurveTime =  1.0f;

    [SerializeField]
    public float m_lerpBackTime = 0.5f;
    [SerializeField]
    public float m_lerpBackExponent = 1f;


    protected static float RubberDelta(float overStretching, float viewSize, float elasticity)
	{
		// Saturates toward viewSize as overstretch grows. For example, overstretch 2, elasticity
		// 0.5, viewSize 1 gives (1 - 1/2) * 1 = 0.5, with the sign of the overstretch.
		return (1f - 1f / (Mathf.Abs(overStretching) * elasticity / viewSize + 1f)) * viewSize * Mathf.Sign(overStretching);
    }
}
