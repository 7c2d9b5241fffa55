/*
 * Shows the territory-ownership overlay for the visible map region. Setting CurrentRegion, or
 * turning the overlay on through ZoomLevel, runs RefreshRegion. That method ignores regions larger
 * than 64 tiles on either axis. It reuses what is on screen if the same region was drawn less than
 * 20 seconds ago by server time. Otherwise it asks MapOverviewCache for the region's chunks and
 * shows a spinner while the request is pending. PopulateCurrentRegion then records the region and
 * time, grows a pooled list of chunk overlays, and shows one overlay per chunk.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using MileRa;
using UnityEngine;
using UnityEngine.UI;
using Region = Lorsalio.Grid.Region;

public class MapOverviewOwnershipMarkers : MonoBehaviour {

	#region Constants
	const int MaxSupportedRegionSize = 64;
    #endregion

    #region Fields

    /// <summary>
    /// Holds zero ticks until the first population, and RefreshRegion treats zero as having no
    /// cached result.
    /// </summary>
    DateTime lastDisplayTime;
    bool overlayVisible;
    Region currentRegion;
    #endregion

    #region Binding
   
    public readonly Bindable<Texture2D> DebugTexture = new Bindable<Texture2D>();

    #endregion

    #region Serialized Fields

    [SerializeField]
    RectTransform displayRoot;
    [SerializeField]
    GameObject spinner;
    [SerializeField]
    private MapOverviewOverlayChunk overlayPrefab;



    #endregion
	private List<MapOverviewOverlayChunk> overlayChunks = new List<MapOverviewOverlayChunk>();
	#region Public Methods

	#region Public Properties

	static readonly TimeSpan RegionCacheTimeout = new TimeSpan(0, 0, 20);
    public MapOverviewDialog.ZoomLevel? ZoomLevel {
        set {
            if (value != null) {
                var previouslyVisible = overlayVisible;
                // Any zoom level other than None makes the overlay visible. A null zoom level
                // clears the flag without deactivating displayRoot.
                overlayVisible = (value.Value != MapOverviewDialog.ZoomLevel.None);
                if (overlayVisible != previouslyVisible) {
                    // Work is done only when visibility actually changes. Turning the overlay on
                    // redraws the last populated region, which may be served from the cache.
                    if (overlayVisible) { RefreshRegion(currentRegion); } else { displayRoot.gameObject.SetActive(false); }
                }
            } else {
                overlayVisible = false;
            }
        }
    }
    public Region CurrentRegion {
        set {
            RefreshRegion(value);
        }
    }

    private void RefreshRegion(Region region) {
        // Check for unsupported regions.
        if (RegionIsValid(region)) {
            // Check for a cached result.
            if (region.Equals(currentRegion)
                && (lastDisplayTime.Ticks != 0)
                && (ServerTime.CurrentTime - lastDisplayTime < RegionCacheTimeout)) {
                // Ensure that it is visible
                displayRoot.gameObject.SetActive(overlayVisible);
                return;
            }
            
            // Otherwise request from server and populate display.
			if (!MapOverviewCache.GetOwnershipForRegion(region, (chunks) => { PopulateCurrentRegion(region, chunks); })) {
                // Display the spinner while loading (if a cached result is displayed then this is not shown).
                spinner.gameObject.SetActive(overlayVisible);
            };

        } else {
            // Regions too large to support hide the whole overlay instead of requesting data.
            displayRoot.gameObject.SetActive(false);
        }
    }
    private void PopulateCurrentRegion(Region region, System.Collections.Generic.ICollection<MapOverviewCache.OwnershipChunk> chunks) {
        spinner.gameObject.SetActive(false);
        currentRegion = region;
        lastDisplayTime = ServerTime.CurrentTime;

		// Hide all uses display entries.
		for (int i = 0; i < overlayChunks.Count; i++) {
			overlayChunks[i].Hide();
		}
		// Adjust number of display entries to fit.
		while(overlayChunks.Count < chunks.Count) {
			var newOverlayChunk = ObjectUtils.SpawnPrefab<MapOverviewOverlayChunk>(overlayPrefab, displayRoot);
			overlayChunks.Add(newOverlayChunk);
		}
		// Populate
		int index = 0;
		foreach(var chunk in chunks) {
			// DebugTexture ends up holding the texture of the last chunk enumerated.
			DebugTexture.Value = chunk.GetTexture();
			overlayChunks[index].Show(chunk, currentRegion, displayRoot);
			index++;
		}

        displayRoot.gameObject.SetActive(overlayVisible);
    }

    private bool RegionIsValid(Region region) {
        // A size of exactly 64 is accepted on either axis, while 65 is rejected.
        return !(region.Width() > MaxSupportedRegionSize || region.Height() > MaxSupportedRegionSize);
    }
    #endregion
    #endregion
}
