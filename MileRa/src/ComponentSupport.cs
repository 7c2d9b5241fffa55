/*
 * On start, enables or disables each listed component according to whether the configured feature
 * is reported as supported.
 */
using MileRa;
using UnityEngine;

public class ComponentSupport : MonoBehaviour {

    [SerializeField] private Behaviour[] components;
    [SerializeField] private FeatureSupport.FeatureType feature;

    private void Start() {
        bool supported = FeatureSupport.IsFeatureSupported(feature);
        for (int i = 0; i < components.Length; i++) components[i].enabled = supported;
    }
}
