/*
 * Drives the map overview page, which has a pair of coordinate fields, a minimap with markers, and
 * a tabbed scroll list. On enable it fills the fields from the map view's last known position,
 * builds the content for the current tab, jumps to those coordinates, and subscribes to squad,
 * base, bookmark and map-click events. Disabling destroys everything spawned and removes the
 * subscriptions. Every coordinate action goes through SanitiseManualCoordinates, which parses the
 * fields, clamps them to the player's map bounds, and writes the clamped values back.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;
using UnityEngine.UI;
using Grid = Lorsalio.Grid;
using Region = Lorsalio.Grid.Region;

namespace MileRa
{
	public class MapOverviewPage : MonoBehaviour
	{
		#region Fields
		[SerializeField]
		private InputField xInput;
		[SerializeField]
		private InputField yInput;
		[SerializeField]
		private ConvertPointerClickToLocalSpace map;

		[SerializeField]
		private Transform squadRoot;

		[SerializeField]
		private Transform cityRoot;
		[SerializeField]
		private Transform arkRoot;
		[SerializeField]
		private Transform bookmarkRoot;

		[SerializeField]
		private Transform visionArea;
		[SerializeField]
		private Transform visionMarker;
		[SerializeField]
		private Transform scrollContentHolder;
		[SerializeField]
		private GameObject scrollableSquadPrefab;
		[SerializeField]
		private GameObject scrollableBookmarkPrefab;
		[SerializeField]
		private ArkView scrollableArkPrefab;
		[SerializeField]
		private GameObject minimapPointerPrefab;
		[SerializeField]
		private GameObject minimapSquadPrefab;
		[SerializeField]
		private GameObject minimapCityPrefab;
		[SerializeField]
		private ArkView minimapArkPrefab;

		/// <summary>
		/// These hold the last sanitised coordinates and are only meaningful after
		/// SanitiseManualCoordinates has run.
		/// </summary>
		private int xCoord;
		private int yCoord;
		#endregion

		#region Binding
		/// <summary>
		/// Set only by the Squads, Bookmarks and Arks spawners. The other tabs leave the previous
		/// value in place.
		/// </summary>
		public Bindable<bool> TabEmpty = new Bindable<bool>();
		public enum TabTypes {
			Allies, Arks, Bases, Bookmarks, Kingdom, Squads
		}
		public Bindable<TabTypes> CurrentTab = new Bindable<TabTypes>(TabTypes.Squads);
		#endregion

		#region Data
		/// <summary>
		/// Everything listed here is destroyed by CleanUp on each repopulation and on disable.
		/// </summary>
		private List<GameObject> spawnedScrollElements = new List<GameObject>();
		private List<GameObject> spawnedMapElements = new List<GameObject>();
		#endregion

		#region Life cycle
		void OnEnable()
		{
			// LastKnownPosition is nullable and is read through .Value. Its world x and z are
			// converted into square-grid tile coordinates.
			var worldPos = ObjectReferences.FindReference<MapView>("Map View").LastKnownPosition;
			
			int x = 0; int y = 0;
			Grid.PositionToGridReference(worldPos.Value.x, worldPos.Value.z, ref x, ref y, Grid.TileShape.Square );
			xInput.text = x.ToString();
			yInput.text = y.ToString();

			// Content is built before the view jumps, and both happen before the event handlers
			// are attached.
			RepopulateContent();
			ViewManualCoordinates();

			// hook up event listeners here
			SquadState._onUpdateSquadStates += UpdatedSquads;
			// Each subscription is removed in OnDisable with the same handler, so repeated enables
			// do not stack handlers.
			BaseState._onUpdateBaseStates += UpdatedBases;
			GameServer4X._onUpdateBookmarkState += UpdatedBookmarks;
            map._onGetLocalSpaceClick += ReceiveMapClick;
		}
		void OnDisable()
		{
			CleanUp();
			// remove event listener
			SquadState._onUpdateSquadStates -= UpdatedSquads;
			BaseState._onUpdateBaseStates -= UpdatedBases;
			GameServer4X._onUpdateBookmarkState -= UpdatedBookmarks;
            map._onGetLocalSpaceClick -= ReceiveMapClick;
		}
        #endregion

        #region TabButtons
        public void ReceiveMapClick(Vector2 mapPos) {
            // The cast truncates toward zero. For example, a click at (12.9, -3.7) fills the
            // fields with 12 and -3.
            xInput.text = ((int)mapPos.x).ToString();
            yInput.text = ((int)mapPos.y).ToString();

            // Only the vision marker moves here. The map view itself is not navigated.
            ShowManualCoordinates();
        }
        public void ShowManualCoordinates() {
            SanitiseManualCoordinates();
            visionMarker.localPosition = TransformToLocalMap(new Vector2(xCoord, yCoord));
        }

        /// <summary>
        /// Unlike ShowManualCoordinates, this also moves the vision area and navigates the map
        /// view. It sanitises the input three times in total, once directly and once more through
        /// GoToManualCoordinates.
        /// </summary>
        public void ViewManualCoordinates() {
            SanitiseManualCoordinates();
            visionMarker.localPosition = TransformToLocalMap(new Vector2(xCoord, yCoord));
            visionArea.localPosition = TransformToLocalMap(new Vector2(xCoord, yCoord));
			GoToManualCoordinates ();
        }

		public void GoToManualCoordinates() {
			SanitiseManualCoordinates();

			// also teleports
			bool teleports = MonoSingleton<MapView>.Instance.InTeleportMode;
			// The map view's current teleport mode is passed as the last argument.
			MapView.ViewCoordinates(new Vector2(xCoord, yCoord), false, true, teleports);
		}

        public void SanitiseManualCoordinates() {
			// A failed parse sets the value to 0, which is then clamped. For example, "abc" with
			// an xMin of 100 becomes 100, and that number replaces the text in the field.
			Int32.TryParse(xInput.text, out xCoord);
			Int32.TryParse(yInput.text, out yCoord);
			Region playerBounds = PlayerState.me.MapBounds;
			// Clamping is inclusive, so xMax itself is a valid coordinate.
			xCoord = Mathf.Clamp(xCoord, playerBounds.xMin, playerBounds.xMax);
			yCoord = Mathf.Clamp(yCoord, playerBounds.yMin, playerBounds.yMax);

			xInput.text = xCoord.ToString();
            yInput.text = yCoord.ToString();
        }
        public void CentreOnOwnCity() {
            // Without a city nothing changes, and the fields keep their text.
            if (BaseState.Instance.City != null) {
                xInput.text = BaseState.Instance.City.Location.x.ToString();
                yInput.text = BaseState.Instance.City.Location.y.ToString();
                ViewManualCoordinates();
            }
        }
        /// <summary>
        /// Every tab change destroys and rebuilds all spawned content, even when the tab is already
        /// current.
        /// </summary>
        public void ChangeToAllyTab() {
            CurrentTab.Value = TabTypes.Allies;
            RepopulateContent();
        }
        public void ChangeToArkTab() {
            CurrentTab.Value = TabTypes.Arks;
            RepopulateContent();
        }
        public void ChangeToBaseTab() {
			CurrentTab.Value = TabTypes.Bases;
            RepopulateContent();
        }
		public void ChangeToBookmarkTab() {
			CurrentTab.Value = TabTypes.Bookmarks;
            RepopulateContent();
        }
        public void ChangeToKingdomTab() {
			CurrentTab.Value = TabTypes.Kingdom;
            RepopulateContent();
        }
        public void ChangeToSquadTab() {
			CurrentTab.Value = TabTypes.Squads;
            RepopulateContent();
        }
        #endregion

        #region Population
        // Repopulates a tab when we change them
        public void RepopulateContent() {
            CleanUp();
            PopulateCollection();
        }
        #endregion

        #region Utility Functions
        /// <summary>
        /// The city marker is spawned on every tab. Only Squads, Bookmarks and Arks add anything
        /// more; the other tabs show just the city.
        /// </summary>
        void PopulateCollection() {
            // Spawn city whenever the player has one
            if (BaseState.Instance.City != null) {
                var cityObject = ObjectUtils.SpawnPrefab(minimapCityPrefab, cityRoot);
				cityObject.transform.localPosition = TransformToLocalMap(BaseState.Instance.City.Location);
				spawnedMapElements.Add(cityObject);
            }

			switch (CurrentTab.Value) {
			case TabTypes.Squads:
				SpawnSquads();
				break;
			case TabTypes.Bookmarks:
				SpawnBookmarks();
				break;
			case TabTypes.Arks:
				SpawnArks();
				break;
			default:
                break;
			}
            
        }

		void SpawnArks() {
            bool empty = true;
			var baseEnumerator = BaseState.Instance.BaseEnumerator;
			while (baseEnumerator.MoveNext()) {
				var @base = baseEnumerator.Current;
				// Only arks that are currently moving are listed, and each gets both a scroll
				// entry and a minimap object.
				if (@base.Value.IsArk && @base.Value.IsMoving()) {
					ArkView scrollArkObject = ObjectUtils.SpawnPrefab(scrollableArkPrefab, scrollContentHolder);
					scrollArkObject.Item = @base.Value;
					scrollArkObject.QuickReturnStoreItem.Value = StoreItems.QuickReturn;
					spawnedScrollElements.Add(scrollArkObject.gameObject);

					ArkView mapArkObject = ObjectUtils.SpawnPrefab(minimapArkPrefab, arkRoot);
					mapArkObject.transform.localRotation = Quaternion.Inverse(arkRoot.rotation); // maintain identity rotation
					mapArkObject.Item = @base.Value;
					spawnedMapElements.Add(mapArkObject.gameObject);
                    empty = false;
				}
			}
            TabEmpty.Value = empty;
		}

		void SpawnSquads() {
            bool empty = true;
            // Squads
            foreach (var squad in SquadState.Instance.Squads.Values) {
                // Only squads in one of these three states are shown. Squads in any other state
                // are skipped.
                if (squad.State == SquadStates.Deploying
                || squad.State == SquadStates.Returning
                || squad.State == SquadStates.Reinforcing)
                {
                    var scrollObject = ObjectUtils.SpawnPrefab(scrollableSquadPrefab, scrollContentHolder);
                    var scrollView = scrollObject.GetComponent<SquadView>();
                    scrollView.Item = squad;
					scrollView.QuickReturnStoreItem.Value = StoreItems.QuickReturn;
					spawnedScrollElements.Add(scrollObject);

                    var mapObject = ObjectUtils.SpawnPrefab(minimapSquadPrefab, squadRoot);
					mapObject.transform.localRotation = Quaternion.Inverse(squadRoot.rotation); // maintain identity rotation
					var mapView = mapObject.GetComponent<SquadView>();
                    mapView.Item = squad;

                    spawnedMapElements.Add(mapObject);
                    empty = false;
                }
            }
            TabEmpty.Value = empty;
		}
		void SpawnBookmarks() {
            bool empty = true;
            foreach (var bookmarkNode in BookmarkState.Instance.Bookmarks.Values) {
                if (bookmarkNode.type == BookmarkTypes.MapTileLink) {
                    var scrollObject = ObjectUtils.SpawnPrefab(scrollableBookmarkPrefab, scrollContentHolder);
                    var bookmarkView = scrollObject.GetComponent<BookmarkEntryView>();
                    bookmarkView.Item = bookmarkNode;
                    // The handler reads bookmarkView.Item at click time rather than capturing the
                    // bookmark node.
                    bookmarkView._onSelect += () => { SelectBookmark(bookmarkView.Item); };
                    spawnedScrollElements.Add(scrollObject);

                    var mapObject = ObjectUtils.SpawnPrefab(minimapPointerPrefab, bookmarkRoot);
					mapObject.transform.localRotation = Quaternion.Inverse(squadRoot.rotation); // maintain identity rotation
					BookmarkData data = BookmarkState.Instance.GetBookmark(bookmarkNode.bookmarkId);
                    // The marker position comes from the stored bookmark's JSON data, looked up by
                    // the node's bookmarkId.
                    BookmarkDataTypeLocation location = BookmarkDataTypeLocation.FromJSONData(data.data);
                    mapObject.transform.localPosition = TransformToLocalMap(location.GetVector());
                    spawnedMapElements.Add(mapObject);
                    empty = false;
                }
            }
            TabEmpty.Value = empty;
		}
        void SelectBookmark(BookmarkData bookmark) {
            if (bookmark != null && bookmark.type == BookmarkTypes.MapTileLink) {
                BookmarkDataTypeLocation bookmarkDataTypeLocation = BookmarkDataTypeLocation.FromJSONData(bookmark.data);
                xInput.text = bookmarkDataTypeLocation.x.ToString();
                yInput.text = bookmarkDataTypeLocation.y.ToString();
                ViewManualCoordinates();
            }
        }

        /// <summary>
        /// Maps the player's map bounds linearly onto a fixed 2000 by 2000 square centred on the
        /// origin. For example, with xMin 0 and a width of 500, x = 125 gives a fraction of 0.25
        /// and a local x of -1000 + 500 = -500.
        /// </summary>
        Vector2 TransformToLocalMap(Vector2 pos) {
            //poswithoriginzero / widthoftiles(in first loc) = first fraction
            //scaleFactor = rectareaofimage / widthoftiles (square)
            //then all we want is to move it to origin - so subtract half widths of both things
            Region mapBounds = PlayerState.me.MapBounds;
            Vector2 fractionalPos = new Vector2((pos.x - mapBounds.xMin) / mapBounds.Width(), (pos.y - mapBounds.yMin) / mapBounds.Height());
            Vector2 rectangle = new Vector2(1000, 1000) * 2;
            Vector2 origin = -rectangle * 0.5f;
            return origin + Vector2.Scale(rectangle, fractionalPos);
        }

		void CleanUp() {
			for (int i = 0; i < spawnedScrollElements.Count; i++) {
				// The null check skips objects that Unity has already destroyed. Destroy itself
				// takes effect at the end of the frame.
				if (spawnedScrollElements [i] != null) {
					UnityEngine.Object.Destroy (spawnedScrollElements [i]);
				}
			}
			spawnedScrollElements.Clear ();

			for (int i = 0; i < spawnedMapElements.Count; i++) {
				if (spawnedMapElements [i] != null) {
					UnityEngine.Object.Destroy (spawnedMapElements [i]);
				}
			}
			spawnedMapElements.Clear ();
		}
		#endregion

		#region Event Listeners
		/// <summary>
		/// Handles the event when our squad states are received from the server
		/// </summary>
		/// <param name="data">Data.</param>
		void UpdatedSquads (UpdateSquadStates data) {
            // Each server update rebuilds the page only when the tab that shows that data is
            // current. Base updates, for example, refresh the Arks tab.
            if (CurrentTab.Value == TabTypes.Squads) {
				RepopulateContent ();
			}
		}
		void UpdatedBookmarks (UpdateBookmarkState data) {
			if (CurrentTab.Value == TabTypes.Bookmarks) {
                RepopulateContent ();
			}
		}
		void UpdatedBases (UpdateBaseStates data) {
			if (CurrentTab.Value == TabTypes.Arks) {
				RepopulateContent ();
			}
		}
		#endregion
	}
}
