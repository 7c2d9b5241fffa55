/*
 * Keeps map markers positioned over a rectangular map area. MapOverviewMarker holds the bindable
 * state for one marker (type, displayed number, tint, location and out-of-bounds flag) and
 * converts a map location into a local position in its container. MapOverviewMarkers owns two
 * pools: static markers, matched by type and index, and detail markers, indexed by their position
 * in the entry list. Changing the region repositions every marker and swaps the background.
 * Setting detail entries filters out cities and redraws the details. While the component is
 * enabled, a coroutine redraws the details once a second whenever a moveable entry was shown.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;
using Grid = Lorsalio.Grid;
using Region = Lorsalio.Grid.Region;

namespace MileRa {
	public class MapOverviewMarker : MonoBehaviour {
		public readonly Bindable<MapOverviewDetailEntry.EntryType> MarkerType = new Bindable<MapOverviewDetailEntry.EntryType>();
		public readonly Bindable<int> Index = new Bindable<int>();
        public readonly Bindable<bool> Highlighted = new Bindable<bool>();
		public readonly Bindable<Vector2> Location = new Bindable<Vector2>();
		public readonly Bindable<bool> IsDetail = new Bindable<bool>();
		public readonly Bindable<Color> TintColour = new Bindable<Color>();
		public readonly Bindable<bool> OutOfBounds = new Bindable<bool>();

		#region API

		/// <summary>
		/// Types that appear in the details list get a one-based number, so index 0 displays as 1.
		/// Other types get 0. A negative index leaves Index unchanged. The tint is the dialog's
		/// detail colour, or white when the dialog returns none.
		/// </summary>
		public void SetEntryType(MapOverviewDetailEntry.EntryType entryType, int index = 0) {
			MarkerType.Value = entryType;
			if (MapOverviewDetailEntry.AppearsInDetailsList(entryType)) {
				if (index >= 0) { Index.Value = index + 1; }
				IsDetail.Value = true;
			} else {
				if (index >= 0) { Index.Value = 0; }
				IsDetail.Value = false;
			}
			Color? detailColour = MapOverviewDialog.GetDetailColour(entryType);
			if (detailColour != null) { TintColour.Value = (Color)detailColour; } else { TintColour.Value = Color.white; }
		}
		public void SetLocation(Vector2 mapLocation, RectTransform container, Region bounds) {
			// The position is only set, and the marker only activated, when container is non-null.
			// Location and OutOfBounds are updated in every case.
			var squareUV = Grid.MapLocationToSquareUV(mapLocation, bounds, false);
			if (container != null) {
				Vector3 position = new Vector3((squareUV.x - 0.5f) * container.rect.width, (squareUV.y - 0.5f) * container.rect.height, 0);
				transform.localPosition = position;
				gameObject.SetActive(true);
			}
			Location.Value = mapLocation;
			// The location is rounded to the nearest tile before the bounds check. For example,
			// (9.6, 3.2) checks tile (10, 3).
			OutOfBounds.Value = !bounds.Contains(Mathf.RoundToInt(mapLocation.x), Mathf.RoundToInt(mapLocation.y));
        }
        public void SetHighlighted(bool highlighted) {
            Highlighted.Value = highlighted;
        }
        public void CentreOnLocation() {
            MapOverviewDialog.SelectLocation(Location.Value, true);
        }
		#endregion

	}

	public class MapOverviewMarkers : MonoBehaviour {
		/// <summary>
		/// Includes the selection marker found in Awake plus any static markers spawned on demand,
		/// such as the city marker. MoveMarkerToLocation looks them up by type and Index.
		/// </summary>
		private List<MapOverviewMarker> staticMarkers = new List<MapOverviewMarker>();
		/// <summary>
		/// Slot i holds the marker for detailEntries[i], so the pool grows to the highest index
		/// drawn and never shrinks.
		/// </summary>
		private List<MapOverviewMarker> detailMarkers = new List<MapOverviewMarker>();

		#region Data
		private Vector2 selectedLocation;
		private List<MapOverviewDetailEntry> detailEntries;
		private Region currentRegion;

        private bool isZoomed = false;
		[SerializeField]
		private MapOverviewMarker mapMarkerPrefab;
		[SerializeField]
		private bool selectionMarkerOnly;
        [SerializeField]
        private Sprite globalMapBackgroundSprite;
        [SerializeField]
        private Sprite[] zoomedMapBackgroundSprites;
        /// <summary>
        /// Persists between refreshes, so each zoomed refresh steps on from the previous sprite
        /// instead of choosing one at random.
        /// </summary>
        private int zoomedMapBackgroundIndex;
        [SerializeField]
        private Image mapBackground;
        #endregion

        public Vector2 SelectedLocation {
			set {
				selectedLocation = value;
				RefreshSelectedLocation();
			}
		}
		/// <summary>
		/// Copies the given entries and drops any whose BaseData is a city. A null value throws
		/// when the foreach runs.
		/// </summary>
		public List<MapOverviewDetailEntry> DetailEntries {
			set {
				if (detailEntries == null) { detailEntries = new List<MapOverviewDetailEntry>(); }
				detailEntries.Clear();
				foreach (var entry in value) {
					var tileData = entry.BaseData;
					if (tileData != null && tileData.IsCity) { continue; }
					detailEntries.Add(entry);
				}
				RefreshDetailMarkers();
			}
		}
		public Region CurrentRegion {
			set {
				RefreshRegion(value);
			}
		}
        public bool IsZoomed {
            get { return isZoomed; }
            set {
                // Without a mapBackground the setter returns before storing the value, so IsZoomed
                // keeps its old value.
                if (mapBackground == null) { return; }
                isZoomed = value;
                RefreshMapBackground();
            }
        }


		#region Lifecycle
		private Coroutine timedRefresh;
		private void Awake() {
			// The first MapOverviewMarker found on this object or its children becomes the
			// selection marker. It is registered as a static marker with index 0 so that
			// MoveMarkerToLocation reuses it instead of spawning a new one.
			var selectionMarker = gameObject.GetComponentInChildren<MapOverviewMarker>();
			if (selectionMarker != null) {
				selectionMarker.SetEntryType(MapOverviewDetailEntry.EntryType.Selection, 0);
				selectionMarker.gameObject.SetActive(false);
				staticMarkers.Add(selectionMarker);
			}
		}
		private void OnEnable() {
			// The coroutine is started on every enable and stopped on disable, so only one runs at
			// a time.
			timedRefresh = StartCoroutine(TimedRefresh(1f));
		}
		private void OnDisable() {
			if (timedRefresh != null) {
				StopCoroutine(timedRefresh);
				timedRefresh = null;
			}
		}
		private int numberOfMoveableEntries;
		private System.Collections.IEnumerator TimedRefresh(float interval) {
			var intervalWait = new WaitForSeconds(interval);
			while (true) {
				yield return intervalWait;
				// Redraws only when the last detail refresh counted at least one moveable entry.
				if (numberOfMoveableEntries > 0) { RefreshDetailMarkers(); }
			}
		}
		#endregion

		#region Refreshing
		/// <summary>
		/// currentRegion must be set first, because every marker position below is computed against
		/// it.
		/// </summary>
		void RefreshRegion(Region region) {
			currentRegion = region;
			RefreshSelectedLocation();
			RefreshStaticMarkers();
			RefreshDetailMarkers();
            RefreshMapBackground();
		}
		void RefreshStaticMarkers() {
			if (!selectionMarkerOnly) {
				MoveMarkerToLocation(MapOverviewDetailEntry.EntryType.City, PlayerState.me.CityLocation, 0, 0);
			}
		}
		void RefreshDetailMarkers() {
			if (!selectionMarkerOnly) {
				// The moveable count is recomputed from scratch. All detail markers are hidden,
				// and those still drawn are reactivated through SetLocation. Pool slots follow the
				// entry's list position, so a skipped Tile entry leaves its slot hidden.
				numberOfMoveableEntries = 0;
				for (int i = 0; i < detailMarkers.Count; i++) {
					detailMarkers[i].gameObject.SetActive(false);
				}
				if (detailEntries != null) {
					for (int i = 0; i < detailEntries.Count; i++) {
						if (IncludeItem(detailEntries[i])) {
							MoveMarkerToLocation(detailEntries[i].Type, detailEntries[i].LiveLocation, i, detailEntries[i].Index);
							if (detailEntries[i].IsMoveable) { numberOfMoveableEntries++; }
						}
					}
				}
			}
		}
        void RefreshMapBackground() {
            if (mapBackground != null) {
                if (!isZoomed) {
                    mapBackground.sprite = globalMapBackgroundSprite;
                }
                else {
                    // Random.Range with int arguments excludes its maximum, so the step lies
                    // between 1 and Length-2. When Length is 3 or more, the new index therefore
                    // always differs from the previous one. For example, with Length 4 and index
                    // 3, a step of 1 or 2 gives index 0 or 1.
                    zoomedMapBackgroundIndex += Random.Range(1, zoomedMapBackgroundSprites.Length - 1);
                    zoomedMapBackgroundIndex = zoomedMapBackgroundIndex % zoomedMapBackgroundSprites.Length;
                    mapBackground.sprite = zoomedMapBackgroundSprites[zoomedMapBackgroundIndex];
                }
            }
        }
        #endregion

        #region Utility
        bool IncludeItem(MapOverviewDetailEntry entry) {
			return (entry.Type != MapOverviewDetailEntry.EntryType.Tile);
		}
		void RefreshSelectedLocation() {
			MoveMarkerToLocation (MapOverviewDetailEntry.EntryType.Selection, selectedLocation, 0, 0);
		}
		/// <summary>
		/// Detail types use pool slot index and expand the pool with inactive spawns. Other types
		/// look for a static marker whose type and Index both match. Without a prefab, a marker
		/// that cannot be found is skipped without any error.
		/// </summary>
		void MoveMarkerToLocation(MapOverviewDetailEntry.EntryType entryType, Vector2 mapLocation, int index = 0, int displayIndex = 0) {
			MapOverviewMarker marker = null;
			if (MapOverviewDetailEntry.AppearsInDetailsList(entryType)) {
				// Expand if needed
				while (detailMarkers.Count <= index && mapMarkerPrefab != null) {
					MapOverviewMarker newDetailMarker =
						ObjectUtils.SpawnPrefab(mapMarkerPrefab, transform);
					newDetailMarker.gameObject.SetActive(false);
					detailMarkers.Add(newDetailMarker);
				}
				if (detailMarkers.Count > index) { marker = detailMarkers[index]; }
				else { marker = null; }
			} else {
				marker = staticMarkers.Find(m => (m.MarkerType.Value == entryType && m.Index.Value == index));
				if (marker == null && mapMarkerPrefab != null) {
					var newStaticMarker =
						ObjectUtils.SpawnPrefab(mapMarkerPrefab, transform);
					newStaticMarker.gameObject.SetActive(false);
					staticMarkers.Add(newStaticMarker);
					marker = newStaticMarker;
				}
			}
			if (marker != null) {
				marker.SetEntryType(entryType, displayIndex);
				UpdateMarkerPosition(marker, mapLocation);
			}
		}
		void UpdateMarkerPosition(MapOverviewMarker marker, Vector2 mapLocation) {
			if (marker == null) { return; }
			// Markers are placed relative to this object's RectTransform. If this object has none,
			// the marker is not moved.
			var containerRect = transform as RectTransform;
			if (containerRect != null) {
				marker.SetLocation(mapLocation, containerRect, currentRegion);
			}
		}
		#endregion

	}
}
