/*
 * Carries settings for opening the map view: the snapshot constructor centres on a region and
 * turns on bookmark view, while the point and tile constructors set a plain focus with optional
 * tile selection and teleport mode.
 */
using System;
using Lorsalio.Server;
using Lorsalio.UI;
using UnityEngine;

namespace MileRa
{
  [Serializable]
  public class MapViewPageParameters : GuiPageParameters
  {
    public Vector2 DesiredFocusPoint = Vector2.zero;
    public bool RoundToInt = true;
    public bool TeleportMode;
    public bool BookmarkViewMode;
    public MapDataRegion BookmarkMapRegion;
    public bool SelectTile;

    public MapViewPageParameters(RequestRegionSnapshotResult regionSnapshot)
    {
      DesiredFocusPoint = new Vector2();
      // The int cast truncates the midpoint, so xMin 10 and xMax 15 give 12.5, stored as 12.
      DesiredFocusPoint.x = (int)((regionSnapshot.mapRegion.xMin + regionSnapshot.mapRegion.xMax) / 2.0f);
      DesiredFocusPoint.y = (int)((regionSnapshot.mapRegion.yMin + regionSnapshot.mapRegion.yMax) / 2.0f);
      BookmarkMapRegion = regionSnapshot.mapRegion;
      BookmarkViewMode = true;
      TeleportMode = false;
      SelectTile = false;
    }
    public MapViewPageParameters(Vector2 focusPoint, bool selectTile, bool roundToInt = true, bool teleportMode = false)
    {
      DesiredFocusPoint = focusPoint;
      BookmarkViewMode = false;
      TeleportMode = teleportMode;
      SelectTile = selectTile;
      RoundToInt = roundToInt;
    }

    /// <summary>
    /// RoundToInt is not set here, so it keeps its field default of true.
    /// </summary>
    public MapViewPageParameters(int x, int y, bool selectTile, bool teleportMode = false)
    {
      DesiredFocusPoint = new Vector2(x, y);
      BookmarkViewMode = false;
      TeleportMode = teleportMode;
      SelectTile = selectTile;
    }
  }
}
