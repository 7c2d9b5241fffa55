using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.Server;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class SnapshotRegionOverlayButton : MonoBehaviour {

    /// <summary>
    /// Snapshot the currently visible space into a region bookmark (used by map button.)
    /// </summary>
    public void SnapshotRegion() {
        // Get the region the player is looking at
        var mapView = ObjectReferences.FindReference<MileRa.MapView>("Map View");
        // VisibleArea is read once here, so the bookmark covers what was on screen at the moment
        // of the press, not after later panning.
        var visibleArea = mapView.VisibleArea;

        // Get snapshot result
        GameServer4X._onSnapshotRegionResult += OnSnapshotRegionResult;
        MileRa.BookmarkState.Instance.SnapshotRegion(visibleArea.xMin, visibleArea.yMin, visibleArea.xMax, visibleArea.yMax);
    }

    /// <summary>
    /// Add a bookmark of type BookmarkDataTypeRegion.
    /// </summary>
    public void OnSnapshotRegionResult(SnapshotRegionResult result) {
        // Stop snapshot listener
        GameServer4X._onSnapshotRegionResult -= OnSnapshotRegionResult;
        MileRa.BookmarkState.Instance.PromptAddBookmark(new MileRa.BookmarkDataTypeRegion(result.regionSnapshotHash), "Region Bookmark");
    }
}
