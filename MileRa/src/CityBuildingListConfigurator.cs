/*
 * CityBuildingListDialog adds a select-this-entry click listener to each of these buttons.
 */
using UnityEngine;

public class CityBuildingListConfigurator : MonoBehaviour
{
	[SerializeField]
	[Tooltip("Buttons to call onClick on.")]
	public UnityEngine.UI.Button[] buttonHandlers;
}
