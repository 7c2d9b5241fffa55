/*
 * Empty marker component; CityTile parents lock and level widgets under the last one found.
 */
using UnityEngine;

public class CityBuildingUIRootNode : MonoBehaviour { }
