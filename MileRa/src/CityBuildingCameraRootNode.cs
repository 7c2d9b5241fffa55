/*
 * Empty marker component; CityTile anchors camera focus and the waiting timer at the last one
 * found.
 */
using UnityEngine;

public class CityBuildingCameraRootNode : MonoBehaviour { }
