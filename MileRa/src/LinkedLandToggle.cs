/*
 * Toggles the map's capturable tile view when a map view instance exists.
 */
using UnityEngine;

public class LinkedLandToggle : MonoBehaviour
{
  public void Toggle()
  {
    if (MonoSingleton<MileRa.MapView>.Instance != null)
      MonoSingleton<MileRa.MapView>.Instance.ToggleCapturableTileView();
  }
}
