/*
 * Turns canvas pixel-perfect rendering on at start only when that feature is reported supported.
 */
using MileRa;
using UnityEngine;

public class PixelPerfectSupport : MonoBehaviour {

    [SerializeField] private Canvas canvas;

    private void Start() => canvas.pixelPerfect = FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.PixelPerfect);
}
