/*
 * Tracks manoeuvre timers and reinforced-tile markers per map tile, keyed by the hash that
 * MapData.GridToHash gives for a grid coordinate, and each frame passes the map camera's current
 * zoom to every registered OverlayZoomEffect. Each tile's manoeuvres are kept in a list sorted by
 * ascending task end time, so index 0 holds the soonest-ending one; that tracker owns the timer
 * overlay, which also shows how many manoeuvres the tile has. A coroutine started on enable polls
 * every 0.1 seconds, drops expired manoeuvres, returns their overlays to TilePool and refreshes
 * the tile's timer. Reinforcement is a list of squad ids per tile, and its marker shows while that
 * list is non-empty. Overlays are borrowed from TilePool and reparented under the tile Transform
 * that is passed in or found through MapView.GetTile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
	//	Keeps track of all currently visible TileOverlay objects.  Used to update overlays' contents as their referenced entities
	// change, and to update overlays once a maximum zoom [OverlayZoomEffect] overlay becomes visible
	public class TileOverlayManager : MonoSingleton<TileOverlayManager> {
		/// <summary>
		/// Finds the camera lazily on first use and retries on later reads until it is found;
		/// returns 0 while no object tagged MainCamera with a MapCamera component exists.
		/// </summary>
		public float MapCameraOriginalZoom {
			get {
				if (mapCamera == null) {
					CacheMapCamera();
				}
				return mapCamera != null ? mapCamera.BaseZoomAmount : 0f;
			}
		}

		public float MapCameraCurrentZoom {
			get {
				if (mapCamera == null) {
					CacheMapCamera();
				}
				return mapCamera != null ? mapCamera.ZoomAmount : 0f;
			}
		}

		private MapCamera mapCamera;

		private Coroutine updateManoeuvres;

		private List<OverlayZoomEffect> trackedEffects = new List<OverlayZoomEffect>();

		//	All manoeuvres stored in list are valid for tile move into or are moving into that tile.  Any move into the tile after time expires should
		// be deleted.  Additionally, squads that are remaining on tile should be moved back into remaining.
		private Dictionary<int, List<TileManoeuvreTracker>> trackedManoeuvresForTile = new Dictionary<int, List<TileManoeuvreTracker>>();

		private Dictionary<int, ReinforcedTileTracker> trackedReinforcedTiles = new Dictionary<int, ReinforcedTileTracker>();

		/// <summary>
		/// Starts the polling coroutine only once; OnDisable clears the handle so that enabling
		/// again starts a new one.
		/// </summary>
		private void OnEnable() {
			if (updateManoeuvres == null) {
				updateManoeuvres = StartCoroutine(UpdateManoeuvres());
			}
		}

		private void OnDisable() {
			if (updateManoeuvres != null) {
				StopCoroutine(updateManoeuvres);
				updateManoeuvres = null;
			}
		}

		/// <summary>
		/// Leaves mapCamera null when no object is tagged MainCamera, so the zoom properties keep
		/// retrying.
		/// </summary>
		private void CacheMapCamera() {
			var mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
			if (mainCamera != null) {
				mapCamera = mainCamera.GetComponent<MapCamera>();
			}
		}

		/// <summary>
		/// Ignores an effect that is already registered, so one effect is not updated twice per
		/// frame.
		/// </summary>
		public void TrackOverlayEffect(OverlayZoomEffect effect) {
			if (!trackedEffects.Contains(effect)) {
				trackedEffects.Add(effect);
			}
		}

		public void UntrackOverlayEffect(OverlayZoomEffect effect) {
			trackedEffects.Remove(effect);
		}

		/// <summary>
		/// Reads the zoom once per frame in LateUpdate, after Update has run, and hands that same
		/// value to every tracked effect; without a camera the value is 0.
		/// </summary>
		public void LateUpdate() {
			var currentZoom = MapCameraCurrentZoom;
			for (var i = 0; i < trackedEffects.Count; i++) {
				trackedEffects[i].UpdateEffect(currentZoom);
			}
		}

		/// <summary>
		/// Re-attaches both kinds of tracked overlay to a tile view that is being shown under
		/// parent.
		/// </summary>
		public void UpdateOverlaysForTile(Transform parent, int tileIndex) {
			UpdateVisibleManoeuvreTimer(parent, tileIndex);
			UpdateVisibleReinforcedTiles(parent, tileIndex);
		}

		//	Tile manoeuvre management
		public bool TileHasTrackedManoeuvres(int tileIndex) {
			return trackedManoeuvresForTile.ContainsKey(tileIndex) && trackedManoeuvresForTile[tileIndex].Count > 0;
		}

		/// <summary>
		/// Reuses the first timer object that any tracker on the tile still holds, or takes a fresh
		/// one from the pool when there is none or it now belongs to another tile. The timer is
		/// then given to the head tracker and shows the head's end time and the tile's manoeuvre
		/// count.
		/// </summary>
		public void UpdateVisibleManoeuvreTimer(Transform parent, int tileIndex) {

			if (TileHasTrackedManoeuvres(tileIndex)) {
				ManoeuvreTimer currentValidTimerForTile = null;
				for (var i = 0; i < trackedManoeuvresForTile[tileIndex].Count; i++) {
					if (trackedManoeuvresForTile[tileIndex][i].CurrentTileTimerObject != null) {
						currentValidTimerForTile = trackedManoeuvresForTile[tileIndex][i].CurrentTileTimerObject;
						break;
					}
				}
				// Index 0 is the soonest-ending manoeuvre because TrackManoeuvre keeps the list
				// sorted by endTime.
				var lowestTimer = trackedManoeuvresForTile[tileIndex][0];
				// A pooled timer may have been reparented to another tile since this tracker took
				// it, so its ParentTileIndex is checked before it is reused.
				if (currentValidTimerForTile == null || currentValidTimerForTile.ParentTileIndex != tileIndex) {
					currentValidTimerForTile = MonoSingleton<TilePool>.Instance.GetTileOverlay(TileOverlay.TileOverlayType.ManoeuvreTimer) as ManoeuvreTimer;
				}

				var manoeuvre = lowestTimer.Task;
				var endTime = TimeUtils.FromUnixTime(manoeuvre.endTime);

				lowestTimer.CurrentTileTimerObject = currentValidTimerForTile;
				currentValidTimerForTile.ReparentTo(parent, tileIndex);
				currentValidTimerForTile.gameObject.SetActive(true);
				currentValidTimerForTile.SetTimer(endTime, lowestTimer.ManoeuvreType, lowestTimer.Id,
					manoeuvre.type, trackedManoeuvresForTile[tileIndex].Count, lowestTimer.IsFriendly);
			}
		}

		/// <summary>
		/// Files the task under the hash of its end location. A tracker matching on taskId, id,
		/// type and task type counts as a duplicate and is not added again, but the head timer's
		/// count is still refreshed below.
		/// </summary>
		public void TrackManoeuvre(ManoeuvreTimer.TileManoeuvreType type, string id, Task task, bool isFriendly = true) {
			var tileHashId = MapData.GridToHash(task.endLocation.x, task.endLocation.y);

			var shouldTrackManoeuvre = false;
			if (trackedManoeuvresForTile.ContainsKey(tileHashId)) {
				var tileManoeuvres = trackedManoeuvresForTile[tileHashId];
				var existingTracker = tileManoeuvres.Find(manoeuvre => {
					return manoeuvre.Task.taskId == task.taskId && manoeuvre.Id == id
						&& manoeuvre.ManoeuvreType == type && task.type == manoeuvre.Task.type;
				});

				shouldTrackManoeuvre = existingTracker == null;
			}
			else {
				// The new list is empty, so TryUntrackManoeuvre skips it and the insertion below
				// takes the empty-list path.
				trackedManoeuvresForTile[tileHashId] = new List<TileManoeuvreTracker>();
				shouldTrackManoeuvre = true;
			}

			if (shouldTrackManoeuvre) {
				//	A new manoeuvre can also override an existing manoeuvre of the same type if it is moving between different
				// points.  This will cause the manoeuvre to rearrange in the tile.
				TryUntrackManoeuvre(type, id);

				// Keeps the list sorted by ascending endTime. The empty, append and prepend cases
				// avoid a search, and equal end times go after the last or before the first. For
				// end times 10, 20, 30 and a new 25, BinarySearch returns ~2 (that is, -3), which
				// is complemented to 2, giving 10, 20, 25, 30.
				var newTracker = new TileManoeuvreTracker();
				newTracker.Task = task;
				newTracker.Id = id;
				newTracker.ManoeuvreType = type;
				newTracker.IsFriendly = isFriendly;

				if (trackedManoeuvresForTile[tileHashId].Count == 0) {
					trackedManoeuvresForTile[tileHashId].Add(newTracker);
				}
				else if (trackedManoeuvresForTile[tileHashId][trackedManoeuvresForTile[tileHashId].Count - 1].CompareTo(newTracker) <= 0) {
					trackedManoeuvresForTile[tileHashId].Add(newTracker);
				}
				else if (trackedManoeuvresForTile[tileHashId][0].CompareTo(newTracker) >= 0) {
					trackedManoeuvresForTile[tileHashId].Insert(0, newTracker);
				}
				else {

					var index = trackedManoeuvresForTile[tileHashId].BinarySearch(newTracker,
							new TileManoeuvreTracker.TileManoeuvreComparer());

					if (index < 0) {
						index = ~index;
					}
					trackedManoeuvresForTile[tileHashId].Insert(index, newTracker);
				}

				//	Mark tile manoeuvre timer to update.
				var tileView = MonoSingleton<MapView>.Instance.GetTile(task.endLocation.x, task.endLocation.y);
				// Only a tile with a view gets its timer refreshed now; other tiles get theirs
				// through UpdateOverlaysForTile when their view is shown.
				if (tileView != null) {
					UpdateVisibleManoeuvreTimer(tileView.transform, tileHashId);
				}
			}

			// The list is non-empty here: either a duplicate was found in it or a tracker was just
			// inserted.
			TileManoeuvreTracker tracker = trackedManoeuvresForTile[tileHashId][0];
			if (tracker.CurrentTileTimerObject != null) {
				tracker.CurrentTileTimerObject.SetNumberOfManoeuvres(trackedManoeuvresForTile[tileHashId].Count);
			}
		}

		//	When a manoeuvre of 'id' and 'type' is no longer relevant, but there may still be other manoeuvres remaining on the tile,
		// this function will check to delete the timer overlay (if active) and delete the tracker.
		public void TryUntrackManoeuvre(ManoeuvreTimer.TileManoeuvreType type, string id) {
			// Scans every tile's list, because the same type and id may be filed under another
			// tile, and removes at most one matching tracker per list.
			foreach (var manoeuvreList in trackedManoeuvresForTile.Values) {
				if (manoeuvreList.Count == 0) {
					continue;
				}

				for (var i = 0; i < manoeuvreList.Count; i++) {
					if (manoeuvreList[i].ManoeuvreType == type && manoeuvreList[i].Id == id) {
						// Returns the overlay to the pool only while it is active and no other tracker
						// on the tile still holds it; an inactive one is already considered released,
						// and the tracker is dropped either way.
						var removedTracker = manoeuvreList[i];
						var timer = removedTracker.CurrentTileTimerObject;
						var hadTimer = timer != null;
						if (hadTimer && timer.gameObject.activeInHierarchy) {
							if (!manoeuvreList.Exists(other => other != removedTracker && other.CurrentTileTimerObject == timer)) {
								MonoSingleton<TilePool>.Instance.DisposeOfTileOverlays(timer.gameObject);
							}
							removedTracker.CurrentTileTimerObject = null;
						}

						manoeuvreList.RemoveAt(i);
						// All trackers in one list share an end location, so the new head's
						// location hashes back to this list's key for the refresh.
						if (hadTimer && manoeuvreList.Count > 0) {
							var remainingTask = manoeuvreList[0].Task;
							var tileView = MonoSingleton<MapView>.Instance.GetTile(remainingTask.endLocation.x, remainingTask.endLocation.y);
							if (tileView != null) {
								UpdateVisibleManoeuvreTimer(tileView.transform, MapData.GridToHash(remainingTask.endLocation.x, remainingTask.endLocation.y));
							}
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Removes trackers from the lists but never adds or removes dictionary keys, so the
		/// enumerator stays valid. Lists emptied this way stay in the dictionary and are skipped.
		/// </summary>
		private IEnumerator UpdateManoeuvres() {
			var waitForSeconds = new WaitForSeconds(0.1f);
			while (true) {
				var manoeuvreEnumerator = trackedManoeuvresForTile.GetEnumerator();
				while (manoeuvreEnumerator.MoveNext()) {
					var manoeuvres = manoeuvreEnumerator.Current.Value;
					if (manoeuvres.Count == 0) {
						//	Should never happen
						continue;
					}

					var tileX = manoeuvres[0].Task.endLocation.x;
					var tileY = manoeuvres[0].Task.endLocation.y;
					var tileHashId = MapData.GridToHash(tileX, tileY);

					var timerOverlayRefresh = false;
					for (var i = 0; i < manoeuvres.Count; i++) {
						var currentTimer = manoeuvres[i].CurrentTileTimerObject;
						// A manoeuvre expires when server time passes its endTime or when its
						// displayed overlay reports Expired.
						if (ServerTime.HasUnixTimeBeenPassed(manoeuvres[i].Task.endTime) || (currentTimer != null && currentTimer.Expired)) {
							if (currentTimer != null && !currentTimer.IsDisposed) {
								MonoSingleton<TilePool>.Instance.DisposeOfTileOverlays(currentTimer.gameObject);
							}
							manoeuvres[i].CurrentTileTimerObject = null;
							manoeuvres.RemoveAt(i);
							// Steps back so the element that moved into slot i after RemoveAt is
							// checked too.
							--i;

							//	Since first manoeuvre in list has had it's timer expire, the timer should also be updated
							// to find the new current timer to display.
							timerOverlayRefresh = true;
						}
						else if (currentTimer != null && currentTimer.IsDisposed) {
							// A timer disposed elsewhere is only unlinked, so that the next
							// refresh takes a fresh one from the pool.
							manoeuvres[i].CurrentTileTimerObject = null;
						}
					}

					// If the list is now empty, UpdateVisibleManoeuvreTimer does nothing because
					// TileHasTrackedManoeuvres is false.
					if (timerOverlayRefresh) {
						var tile = MonoSingleton<MapView>.Instance.GetTile(tileX, tileY);
						if (tile != null) {
							UpdateVisibleManoeuvreTimer(tile.transform, tileHashId);
						}
					}
				}

				// One WaitForSeconds instance is reused on every pass of the loop.
				yield return waitForSeconds;
			}
		}

		//
		//	Reinforced tile management
		//

		public void UpdateVisibleReinforcedTiles(Transform parent, int tileIndex) {
			// Shows a marker only while at least one squad is reinforcing the tile.
			if (trackedReinforcedTiles.ContainsKey(tileIndex) && trackedReinforcedTiles[tileIndex].IsReinforced) {
				var tileReinforcedTracker = trackedReinforcedTiles[tileIndex];
				if (tileReinforcedTracker.CurrentReinforcedTileObject != null && tileReinforcedTracker.CurrentReinforcedTileObject.IsDisposed) {
					tileReinforcedTracker.CurrentReinforcedTileObject = null;
				}
				// Takes a new pooled marker when there is none, when it is inactive, or when it
				// sits under a different parent (the old one was recycled or moved).
				if (tileReinforcedTracker.CurrentReinforcedTileObject == null || !tileReinforcedTracker.CurrentReinforcedTileObject.gameObject.activeInHierarchy ||
						tileReinforcedTracker.CurrentReinforcedTileObject.transform.parent != parent) {
					tileReinforcedTracker.CurrentReinforcedTileObject = MonoSingleton<TilePool>.Instance.GetTileOverlay
						(TileOverlay.TileOverlayType.ReinforcedTile) as ReinforcedTile;
				}

				tileReinforcedTracker.CurrentReinforcedTileObject.ReparentTo(parent, tileIndex);
				tileReinforcedTracker.CurrentReinforcedTileObject.gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// Reinforcing adds the squad to the tile's list, Returning removes it from that tile, and
		/// any other state removes it from the first tile whose list has it. A marker is disposed
		/// when its list empties and it is active; markers are only shown through
		/// UpdateVisibleReinforcedTiles.
		/// </summary>
		public void TrackSquadForReinforcment(string squadId, Coord tileLoc, SquadStates squadState) {
			var tileIndex = MapData.GridToHash(tileLoc.x, tileLoc.y);
			if (squadState == SquadStates.Reinforcing) {
				if (!trackedReinforcedTiles.ContainsKey(tileIndex)) {
					trackedReinforcedTiles[tileIndex] = new ReinforcedTileTracker();
				}

				var existingSquadTracking = trackedReinforcedTiles[tileIndex].ReinforcingSquads.Find(trackedSquad => trackedSquad == squadId);
				// Find returns null when the id is absent, so only new squads are added and the
				// list holds no duplicates.
				if (string.IsNullOrEmpty(existingSquadTracking)) {
					trackedReinforcedTiles[tileIndex].ReinforcingSquads.Add(squadId);
				}
				trackedReinforcedTiles[tileIndex].IsReinforced = trackedReinforcedTiles[tileIndex].ReinforcingSquads.Count > 0;
			}
			else if (squadState == SquadStates.Returning) {
				//	Update the tile overlay if it's there
				if (trackedReinforcedTiles.ContainsKey(tileIndex)) {
					trackedReinforcedTiles[tileIndex].ReinforcingSquads.Remove(squadId);
					trackedReinforcedTiles[tileIndex].IsReinforced = trackedReinforcedTiles[tileIndex].ReinforcingSquads.Count > 0;

					//	Verify any active overlays are updated
					if (!trackedReinforcedTiles[tileIndex].IsReinforced && trackedReinforcedTiles[tileIndex].CurrentReinforcedTileObject != null
							&& trackedReinforcedTiles[tileIndex].CurrentReinforcedTileObject.gameObject.activeInHierarchy) {
						// The reference is left in place; UpdateVisibleReinforcedTiles checks
						// IsDisposed and active state before it reuses it.
						MonoSingleton<TilePool>.Instance.DisposeOfTileOverlays(trackedReinforcedTiles[tileIndex].CurrentReinforcedTileObject.gameObject);
					}
				}
			}
			else {
				foreach (var tileSquadTracker in trackedReinforcedTiles.Values) {
					if (tileSquadTracker.ReinforcingSquads.Contains(squadId)) {
						tileSquadTracker.ReinforcingSquads.Remove(squadId);
						tileSquadTracker.IsReinforced = tileSquadTracker.ReinforcingSquads.Count > 0;

						if (!tileSquadTracker.IsReinforced && tileSquadTracker.CurrentReinforcedTileObject != null
								&& tileSquadTracker.CurrentReinforcedTileObject.gameObject.activeInHierarchy) {
							MonoSingleton<TilePool>.Instance.DisposeOfTileOverlays(tileSquadTracker.CurrentReinforcedTileObject.gameObject);
						}
						break;
					}
				}
			}
		}

		/// <summary>
		/// Gives back an overlay that this manager does not track; the caller is responsible for
		/// it.
		/// </summary>
		public TileOverlay AddOverlayToTile(Transform parent, int tileIndex, TileOverlay.TileOverlayType type) {
			var overlay = MonoSingleton<TilePool>.Instance.GetTileOverlay(type);
			overlay.ReparentTo(parent, tileIndex);
			overlay.gameObject.SetActive(true);

			return overlay;
		}

		/// <summary>
		/// Stores one manoeuvre aimed at a tile and the timer overlay assigned to it, if any;
		/// CurrentTileTimerObject is set only on the tracker at the head of the list.
		/// </summary>
		private class TileManoeuvreTracker : IComparable<TileManoeuvreTracker> {
			public Task Task;
			public string Id;
			public ManoeuvreTimer.TileManoeuvreType ManoeuvreType;
			public bool IsFriendly;
			public ManoeuvreTimer CurrentTileTimerObject;

			public int CompareTo(TileManoeuvreTracker other) {
				return new TileManoeuvreComparer().Compare(this, other);
			}

			public class TileManoeuvreComparer : IComparer<TileManoeuvreTracker> {
				public int Compare(TileManoeuvreTracker manoeuvre1, TileManoeuvreTracker manoeuvre2) {
					// Orders trackers by end time, earliest first: end times of 100 and 160 give
					// -60, so the tracker ending at 100 sorts before the other.
					return (int)manoeuvre1.Task.endTime - (int)manoeuvre2.Task.endTime;
				}
			}
		}

		/// <summary>
		/// IsReinforced is set to whether ReinforcingSquads is non-empty after each change made in
		/// TrackSquadForReinforcment.
		/// </summary>
		private class ReinforcedTileTracker {
			public bool IsReinforced;
			public ReinforcedTile CurrentReinforcedTileObject;
			public List<string> ReinforcingSquads = new List<string>();
		}
	}
}
