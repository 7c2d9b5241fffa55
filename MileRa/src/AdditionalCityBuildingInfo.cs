/*
 * Holds read-only inspector settings: a view prefab for extra building info, and a flag that
 * places that view as a sibling rather than a child.
 */
using UnityEngine;

public class AdditionalCityBuildingInfo : MonoBehaviour
{
    [SerializeField, Tooltip("Prefab for additional city building info. e.g. For resource buildings, dock etc.")]
    AdditionalBuildingInfoView m_cityBuildingInfoPrefab;

    [SerializeField]
    bool setAsSiblingNotChild;

    public AdditionalBuildingInfoView AdditionalCityBuildingInfoPrefab
    {
        get { return m_cityBuildingInfoPrefab; }
    }

    public bool SetAsSiblingNotChild
    {
        get { return setAsSiblingNotChild; }
    }
}
