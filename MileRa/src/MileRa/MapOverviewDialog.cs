/*
 * Runs a map overview dialog that lists units, arks, bases, bookmarks, objectives or owned tiles
 * and shows a zoomable map with a selected location. Input fields, map clicks, shortcuts and
 * paging all lead to CentreOnMapLocation. That call runs SelectMapLocation, which stores the
 * location and syncs the input fields, and then SelectZoomLevel, which rebuilds the displayed
 * region, pulls the selection inside it and updates the paging flags. Refresh rebuilds
 * DetailContents for the active tab; objective and tile lists arrive later from a callback and are
 * sorted with the chosen comparison. Game-state events subscribed in OnEnable re-run Refresh for
 * the matching tab. Static fields carry the marker colours, the last zoom and the latest instance
 * across openings.
 */
using System;
using System.Collections.Generic;
using Lorsalio.Server;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using static Lorsalio.Grid;
using Region = Lorsalio.Grid.Region;
using Color = UnityEngine.Color;
namespace MileRa {
    /// <summary>
    /// Awake, OnEnable and OnDisable follow the Unity component lifecycle, while OnShow and OnHide
    /// are called by the page system.
    /// </summary>
    public class MapOverviewDialog : GuiPageContent {

        /// <summary>
        /// Used to shrink the displayed region when clamping the selection, and to grow the map
        /// bounds into the outer limit a zoomed square may cover.
        /// </summary>
        private const int MapRegionPadding = 1;

        /// <summary>
        /// Kept across tab switches within this instance; RefreshTiles keeps the behaviour but
        /// resets the invert flag to false.
        /// </summary>
        private MapOverviewTileSorting tileSortingBehaviour = MapOverviewTileSorting.DistanceFromCity;
        private bool tileSortingInvert                      = false;

        /// <summary>
        /// Either the whole map bounds or a ZoomLevel-sized square around the selection; mirrored
        /// into CurrentRegion and used to turn clicks into map coordinates.
        /// </summary>
        private Region currentRegion;

        // Map sub pages are these enums, note that there are pageElements that correspond to each enum
        public enum MapOverviewSubPage {
            /// <summary>
            /// Units has the value 0, which Refresh treats as "no previous tab", so passing Units
            /// forces a rebuild; the integer values also index pageElements and are handed to the
            /// radio handler.
            /// </summary>
            Units,
            Arks,
            Bases,
            Bookmarks,
            Objectives,
            Tiles
        }

        public enum MapOverviewTileSorting {
            DistanceFromCity,
            TileLandLevel,
            TileLandResources,
            TileTimeHeld
        }

        public enum PagingDirection {
            None,
            PlusX,
            MinusX,
            PlusY,
            MinusY
        }

        /// <summary>
        /// The non-zero value is used directly as the width and height, in tiles, of the zoomed
        /// square; None shows the full map bounds.
        /// </summary>
        public enum ZoomLevel {
            None = 0,
            Max  = 32
        }

        /// <summary>
        /// Starts at Max but is replaced in OnEnable by lastZoomLevel, which OnHide saves from
        /// here.
        /// </summary>
        private ZoomLevel currentZoom = ZoomLevel.Max;

        public readonly        Bindable<bool>       TabEmpty                = new Bindable<bool>();
        public readonly Bindable<MapOverviewSubPage> CurrentTab              = new Bindable<MapOverviewSubPage>(MapOverviewSubPage.Units);
        /// <summary>
        /// Holds the raw, possibly fractional location; only a rounded, clamped copy is written
        /// into the input fields.
        /// </summary>
        public readonly Bindable<Vector2>            SelectedLocation        = new Bindable<Vector2>();
        public readonly Bindable<bool>               MapIsOnSelectedLocation = new Bindable<bool>();

        public readonly Bindable<List<MapOverviewDetailEntry>> DetailContents = new Bindable<List<MapOverviewDetailEntry>>();

        public readonly Bindable<ZoomLevel> CurrentZoom = new Bindable<ZoomLevel>();
        public readonly Bindable<Region>    CurrentRegion = new Bindable<Region>();
        public readonly Bindable<Region>    GlobalMapRegion = new Bindable<Region>();
        public readonly Bindable<bool>      IsZoomed        = new Bindable<bool>();

        public readonly Bindable<bool>                   RequestingContent = new Bindable<bool>();
        /// <summary>
        /// One flag per direction, written by CheckCanPaginate only while zoomed; the None key is
        /// never written.
        /// </summary>
        public readonly DictionaryWithNew<PagingDirection, Bindable<bool>> CanPaginate = new DictionaryWithNew<PagingDirection, Bindable<bool>>();

        public readonly Bindable<MapOverviewTileSorting> CurrentSorting = new Bindable<MapOverviewTileSorting>();
        public readonly Bindable<bool>                   CurrentSortingInvert = new Bindable<bool>();

        public readonly Bindable<bool>                   HasMonument      = new Bindable<bool>();
        public readonly Bindable<bool>                   HasAllianceLord  = new Bindable<bool>();
        public readonly Bindable<bool>                   HasLastBattle    = new Bindable<bool>();


        [Serializable]
        public class MarkerColour {
            public MapOverviewDetailEntry.EntryType EntryType;
            public Color                            Colour;
        }

        // GameObjects for each of our tabs
        [SerializeField] private GameObject[]   pageElements;
        // For the x and y number filter when we are zoomed in
        [SerializeField] private InputField     xInput;
        [SerializeField] private InputField     yInput;
        // Easier to calculate the location of the click in world space/pixel offset from the center using our own component, fake link graph style
        [SerializeField] private ConvertPointerClickToLocalSpace mapClickHandler;
        // Colours for the markers
        [SerializeField] private MarkerColour[]                  colours;
        /// <summary>
        /// Taken from the first instance to run Awake so the static GetDetailColour works without
        /// an instance; later instances do not replace it.
        /// </summary>
        private static           MarkerColour[]                  staticColours;

        [SerializeField] private MapOverviewSubPageRadioHandler subPageRadioHandler;

        /// <summary>
        /// Latest instance to run Awake; the static SelectLocation acts on it and does nothing
        /// while it is null.
        /// </summary>
        private static          MapOverviewDialog currentInstance        = null;
        /// <summary>
        /// Static so the zoom in use when the dialog was hidden is restored the next time it is
        /// enabled.
        /// </summary>
        private static          ZoomLevel         lastZoomLevel          = ZoomLevel.Max;

        /// <summary>
        /// Sentinel with int.MinValue on both axes.
        /// </summary>
        public static readonly Vector2 LOCATION_NONE = new Vector2(int.MinValue, int.MinValue);

        // city <-> XY distance sort function
        private static readonly Comparison<MapOverviewDetailEntry> TilesByDistance = (a, b) =>
            Mathf.RoundToInt((a.LiveLocation - PlayerState.me.CityLocation).sqrMagnitude - (b.LiveLocation - PlayerState.me.CityLocation).sqrMagnitude);

        // land level sort function
        private static readonly Comparison<MapOverviewDetailEntry> TilesByLandLevel = (a, b) =>
            a.TileData.LandLevel - b.TileData.LandLevel;

        // Degrading <- resources <--> degraded sort function
        private static readonly Comparison<MapOverviewDetailEntry> TilesByResources = (a, b) => {
            // Tiles at the same degradation level are ordered by when degradation ends, earliest
            // first; the difference is truncated to int.
            if(a.TileData.DegradationLevel == b.TileData.DegradationLevel) {
                return (int)(a.TileData.DegradationTimeEnd - b.TileData.DegradationTimeEnd);
            }

            // Otherwise lower degradation levels come first, e.g. level 1 against level 3 gives
            // -2.
            int levelDiff = a.TileData.DegradationLevel - b.TileData.DegradationLevel;
            if(levelDiff != 0) {
                return levelDiff;
            }

            return TilesByDistance(a, b);
        };

        /// <summary>
        /// Earlier capture dates sort first, so in ascending order the longest-held tiles lead; the
        /// difference is cast to int.
        /// </summary>
        private static readonly Comparison<MapOverviewDetailEntry> TilesByTimeHeld = (a, b) =>
            (int)(a.TileData.CaptureDate - b.TileData.CaptureDate);

        //-----------------------

        public override void OnShow(GuiPageParameters parameters) {
            // Parameters of any other type are ignored. Otherwise the tab is set first, then the
            // centre, then the zoom, so a requested zoom rebuilds the region around the location
            // already chosen.
            MapOverviewDialogParameters mapOverviewDialogParameters = parameters as MapOverviewDialogParameters;
            if(mapOverviewDialogParameters != null) {
                if(mapOverviewDialogParameters.SubPage.HasValue) {
                    SetSubPageInternal(mapOverviewDialogParameters.SubPage.Value);
                }

                if(mapOverviewDialogParameters.SelectedLocation.HasValue) {
                    CentreOnMapLocation(mapOverviewDialogParameters.SelectedLocation.Value);
                }

                if(mapOverviewDialogParameters.ZoomLevel.HasValue) {
                    SelectZoomLevel(mapOverviewDialogParameters.ZoomLevel.Value);
                }
            }
        }

        public override void OnHide(GuiPageParameters parameters) {
            base.OnHide(parameters);
            // Restored by OnEnable the next time the dialog is enabled.
            lastZoomLevel = currentZoom;
        }

        /// <summary>
        /// Linear search of the colours captured in Awake; returns the first entry with a matching
        /// type, or null if none matches or no instance has woken yet.
        /// </summary>
        public static Color? GetDetailColour(MapOverviewDetailEntry.EntryType entryType) {
            if(staticColours == null) {
                return null;
            }

            for(int i = 0; i < staticColours.Length; i++) {
                if(staticColours[i].EntryType == entryType) {
                    return staticColours[i].Colour;
                }
            }
            return null;
        }

        public void Awake() {
            if(staticColours == null) {
                staticColours = colours;
            }

            currentInstance = this;
        }

        //-----------------------

        public void OnEnable() {
            // Units is 0, so this rebuilds the current tab's list unconditionally.
            Refresh(MapOverviewSubPage.Units);

            // Each subscription here is removed in OnDisable, so data updates only rebuild lists
            // while the dialog is enabled.
            SquadState._onUpdateSquadStates   += UpdatedSquads;
            BaseState._onUpdateBaseStates     += UpdatedBases;
            GameServer4X._onUpdateBookmarkState += UpdatedBookmarks;
            GameServer4X._onAllianceResultReceived += UpdatedAlliance;
            // Our map overview screen should select the last known location from the map view if it exists, or if it does not, select the player city
            Vector2? lastKnownLocation = MonoSingleton<MapView>.Instance.LastKnownLocation;
            if(lastKnownLocation.HasValue) {
                SelectMapLocation(lastKnownLocation.Value);
            }
            else {
                ShortcutCity();
            }

            // Applied after the location is chosen so the zoomed square is built around it.
            SelectZoomLevel(lastZoomLevel);

            // Whole-map bounds are published separately from the possibly zoomed CurrentRegion.
            GlobalMapRegion.Value = PlayerState.me.MapBounds;
            mapClickHandler._onGetLocalSpaceClick += ReceiveMapClick;
        }

        public void OnDisable() {
            // Empties MapOverviewCache and resets the region to zero size before the handlers are
            // removed.
            Cleanup();

            SquadState._onUpdateSquadStates   -= UpdatedSquads;
            BaseState._onUpdateBaseStates     -= UpdatedBases;
            GameServer4X._onUpdateBookmarkState -= UpdatedBookmarks;
            GameServer4X._onAllianceResultReceived -= UpdatedAlliance;
            mapClickHandler._onGetLocalSpaceClick -= ReceiveMapClick;
        }

        /// <summary>
        /// Rebuilds DetailContents for CurrentTab. The early return fires only when previousTab is
        /// non-zero and equals the current tab. For example, Bases to Bases does nothing, while
        /// Units to Units still rebuilds. MarkChanged below is needed because the list is changed
        /// in place, not replaced.
        /// </summary>
        private void Refresh(MapOverviewSubPage previousTab = 0) {
            if(DetailContents.Value == null) {
                DetailContents.Value = new List<MapOverviewDetailEntry>();
            }

            // We are still on the same page, we dont need to update anything
            if(previousTab != 0 && previousTab == CurrentTab.Value)
                return;

            // Objective and tile pages refill this list later from a callback, so until then they
            // publish an empty list.
            DetailContents.Value.Clear();
            switch(CurrentTab.Value) {
                case MapOverviewSubPage.Units:
                    RefreshUnits();
                    break;
                case MapOverviewSubPage.Arks:
                    RefreshArks();
                    break;
                case MapOverviewSubPage.Bases:
                    RefreshBases();
                    break;
                case MapOverviewSubPage.Bookmarks:
                    RefreshBookmarks();
                    break;
                case MapOverviewSubPage.Objectives:
                    RefreshObjectives();
                    break;
                case MapOverviewSubPage.Tiles:
                    RefreshTiles();
                    break;
            }
            DetailContents.MarkChanged();
            // True only when in an alliance whose leader is another player.
            HasAllianceLord.Value = PlayerState.me.Alliance != null && PlayerState.me.Alliance.Leader.playerId != PlayerState.me.PlayerId;
            HasMonument.Value     = MonoSingleton<MonumentState>.Instance.Monument != null;
        }

        private static void Close() {
            // Static so the static MoveMapToLocation can close the page without an instance.
            DialogSystem.Instance.CloseCurrentPage(GuiPageIdentifier.s_dialog_map_overview);
        }

        private void Cleanup() {
            MapOverviewCache.Clear();
            CurrentRegion.Value = new Region(0, 0, 0, 0);
        }

        private void SelectMapLocation(Coord location) {
            SelectMapLocation(new Vector2((float)location.x, (float)location.y));
        }

        /// <summary>
        /// Stores the raw location, then derives a copy rounded to whole tiles and clamped to the
        /// map bounds for the UI; e.g. (12.6, -3.2) becomes (13, -3) before clamping. The displayed
        /// region is not rebuilt here; CentreOnMapLocation does that.
        /// </summary>
        private void SelectMapLocation(Vector2 mapLocation) {
            SelectedLocation.Value = mapLocation;

            Vector2 selectedLocation = new Vector2(Mathf.RoundToInt(SelectedLocation.Value.x), Mathf.RoundToInt(SelectedLocation.Value.y));

            selectedLocation = PlayerState.me.MapBounds.Clamp(selectedLocation);
            // Set our toggle, set our input fields to what we have selected
            MapIsOnSelectedLocation.Value = MonoSingleton<MapView>.Instance.LastKnownLocation == selectedLocation;
            // Finally, set our input fields
            xInput.text = selectedLocation.x.ToString();
            yInput.text = selectedLocation.y.ToString();
        }

        private void CentreOnMapLocation(Coord mapLocation) {
            CentreOnMapLocation(new Vector2((float)mapLocation.x, (float)mapLocation.y));
        }

        // This is a full/actual REcentering of our zoom rect
        private void CentreOnMapLocation(Vector2 mapLocation) {
            // Selection must come first, because SelectZoomLevel builds the zoomed square around
            // SelectedLocation.
            SelectMapLocation(mapLocation);

            // Now our zoom/disloay rect
            SelectZoomLevel(currentZoom);
        }
        
        public void ZoomOut() {
            SelectZoomLevel(ZoomLevel.None);
        }

        public void MaxZoom() {
            SelectZoomLevel(ZoomLevel.Max);
        }

        /// <summary>
        /// With only None and Max declared, this flips between the full map and the zoomed square.
        /// </summary>
        public void ToggleZoom() {
            if(currentZoom == ZoomLevel.None) {
                MaxZoom();
            }
            else {
                ZoomOut();
            }
        }

        /// <summary>
        /// Stores the zoom and picks the region: the whole bounds for None, otherwise a square
        /// around the selection. It then publishes the region, pulls the selection inside it and
        /// refreshes the paging flags.
        /// </summary>
        private void SelectZoomLevel(ZoomLevel zoomLevel) {
            currentZoom = zoomLevel;
            CurrentZoom.Value = currentZoom;

            if(currentZoom == ZoomLevel.None) {
                currentRegion = PlayerState.me.MapBounds;
            }
            else {
                currentRegion = RegionAroundSelectedTile();
            }

            CurrentRegion.Value = currentRegion;
            IsZoomed.Value      = currentZoom != ZoomLevel.None;

            // Map bounds is a shrink by 2 squares in total from the absolute edges of the map
            // Therefore we bug fix here by making sure our selected pos is clamped within our
            // map edges - 1
            Region mbWithPadding = new Region(currentRegion);
            mbWithPadding.Shrink(MapRegionPadding);
            // Clamping into the region shrunk by MapRegionPadding keeps the selection at least one
            // tile in from the region's edges.
            Vector2 actualSelectedLoc = mbWithPadding.Clamp(SelectedLocation.Value);
            // If our selected location IS invalid, we must also update the UI accordingly
            // through our SelectMapLocation function
            if(actualSelectedLoc != SelectedLocation.Value) {
                // Re-enters SelectMapLocation only when the clamp moved the selection, so the
                // fields and toggle show the corrected value; the region itself is not rebuilt.
                SelectMapLocation(actualSelectedLoc);
            }

            if(IsZoomed.Value) {
                // Built from the rounded selection rather than the whole region, so the flags
                // reflect where the selected tile sits within the map bounds.
                CheckCanPaginate(new Region(Mathf.RoundToInt(SelectedLocation.Value.x), Mathf.RoundToInt(SelectedLocation.Value.y)));
            }
        }

        // This creates a region around our selected location
        private Region RegionAroundSelectedTile() {
            int w = 0;
            int h = 0;

            // Max gives 32 tiles each way, and w / 2 is integer division; for a selection at (100,
            // 50) the square spans x 84 to 116 and y 34 to 66 before StayWithin.
            w = (int)currentZoom;
            h = (int)currentZoom;

            // A region around our selected tile
            Region regionAroundSelected = new Region(Mathf.RoundToInt(SelectedLocation.Value.x - w / 2), Mathf.RoundToInt(SelectedLocation.Value.x  + w / 2), Mathf.RoundToInt(SelectedLocation.Value.y - h / 2), Mathf.RoundToInt(SelectedLocation.Value.y + h / 2));

            // This is our map region + 1 border so we can get and keep information about the regions around our map region :)
            Region worldRegion = new Region(PlayerState.me.MapBounds);
            // Map bounds grown by MapRegionPadding are the outer limit for the zoomed square.
            worldRegion.Grow(MapRegionPadding);

            // Make sure our 3x3 grid doesn't cover any all null tiles by staying inside worldRegion
            regionAroundSelected.StayWithin(worldRegion);

            return regionAroundSelected;
        }

        //-----------------------

        private void RefreshUnits() {
            // Only active squads are listed, in the dictionary's enumeration order.
            foreach(KeyValuePair<string, Squad> squad in MonoSingleton<SquadState>.Instance.Squads) {
                Squad squadData = squad.Value;

                if(squadData.IsActive) {
                    // Read before adding, so a moving squad's destination marker and the squad
                    // entry share one index and stay paired.
                    int entriesLength = DetailContents.Value.Count;

                    if(squadData.IsMoving) {
                        DetailContents.Value.Add(new MapOverviewDetailEntry(entriesLength, MapOverviewDetailEntry.EntryType.UnitDestination, squadData.Destination));
                    }

                    DetailContents.Value.Add(new MapOverviewDetailEntry(entriesLength, squadData));
                }
            }
        }

        private void RefreshArks() {
            // Arks are listed in creation-date order; moving arks with a task also get a
            // destination marker sharing the ark's index.
            var ourBases = MonoSingleton<BaseState>.Instance.GetBases(candidate => candidate.IsArk);
            ourBases.Sort(BaseState.CreationDateSort);

            for(int i = 0; i < ourBases.Count; i++) {
                Base ourBase = ourBases[i];
                int entriesLength = DetailContents.Value.Count;

                if(ourBase.IsMoving() && ourBase.Task != null) {
                    DetailContents.Value.Add(new MapOverviewDetailEntry(entriesLength, MapOverviewDetailEntry.EntryType.ArkDestination, ourBase.Task.endLocation));
                }

                DetailContents.Value.Add(new MapOverviewDetailEntry(entriesLength, ourBase));
            }
        }

        private void RefreshBases() {

            // Player map bases in creation-date order, each indexed by its position in the list.
            var ourBases = MonoSingleton<BaseState>.Instance.GetBases(candidate => candidate.IsPlayerMapBase());
            ourBases.Sort(BaseState.CreationDateSort);

            for(int i = 0; i < ourBases.Count; i++) {
                DetailContents.Value.Add(new MapOverviewDetailEntry(DetailContents.Value.Count, ourBases[i]));
            }
        }

        // Add bookmarks to our detailsContents
        private void RefreshBookmarks() {
            // Add every map tile bookmark
            foreach(KeyValuePair<string, BookmarkData> entry in MonoSingleton<BookmarkState>.Instance.Bookmarks) {
                BookmarkData bookmark = entry.Value;
                // Only map-tile bookmarks are shown; other bookmark types are skipped.
                if(bookmark.type == BookmarkTypes.MapTileLink) {
                    DetailContents.Value.Add(new MapOverviewDetailEntry(DetailContents.Value.Count, bookmark));
                }
            }
        }

        private void RefreshObjectives() {
            DetailContents.Value.Clear();
            // Set before the request so the UI can show loading; every path through the callback
            // clears it.
            RequestingContent.Value = true;
            MonoSingleton<MapOverviewData>
                .Instance.GetTileList(MapOverviewData.DataType.Objectives, tileList => {
                                          // The reply may arrive after the user has switched tabs;
                                          // it is then dropped so it cannot overwrite another
                                          // tab's list.
                                          if(CurrentTab.Value != MapOverviewSubPage.Objectives) {
                                              RequestingContent.Value = false;
                                              return;
                                          }
                                          DetailContents.Value.Clear();
                                          for(int i = 0; i < tileList.Count; i++) {
                                              // Objective tiles are built with the flag true,
                                              // while owned tiles pass false.
                                              DetailContents.Value.Add(new MapOverviewDetailEntry(DetailContents.Value.Count, tileList[i], true));
                                          }
                                          // Objectives use the same sort as the tiles page.
                                          SortTiles();
                                          DetailContents.MarkChanged();
                                          RequestingContent.Value = false;
                                      });
        }

        // Get all tiles
        private void RefreshTiles() {
            DetailContents.Value.Clear();
            // Keeps the chosen sort but resets the invert flag to false each time the tiles page
            // is rebuilt.
            SetSortingBehaviour(tileSortingBehaviour, true);
            RequestingContent.Value = true;

            MonoSingleton<MapOverviewData>
                .Instance.GetTileList(MapOverviewData.DataType.OwnedTiles, tileList => {
                                          if(CurrentTab.Value != MapOverviewSubPage.Tiles) {
                                              RequestingContent.Value = false;
                                              return;
                                          }
                                          DetailContents.Value.Clear();
                                          for(int i = 0; i < tileList.Count; i++) {
                                              DetailContents.Value.Add(new MapOverviewDetailEntry(DetailContents.Value.Count, tileList[i], false));
                                          }
                                          SortTiles();
                                          DetailContents.MarkChanged();
                                          RequestingContent.Value = false;
                                      });
        }

        // Sorting functions
        // ------------------------------------ public 
        public void SetSorting(int sort) {
            // The UI integer is cast directly; 0 to 3 map to DistanceFromCity, TileLandLevel,
            // TileLandResources and TileTimeHeld.
            SetSortingBehaviour((MapOverviewTileSorting)sort);
        }

        public void InvertSorting() {
            // Passing the current sort makes SetSortingBehaviour flip the invert flag.
            SetSortingBehaviour(tileSortingBehaviour);
        }


        // This one needs to be remembered on screen open&&
        private void SetSortingBehaviour(MapOverviewTileSorting sort, bool setInvert = false, bool invert = false) {
            // Easy if then for inverting the sort
            if(setInvert) {
                tileSortingInvert = invert;
            } else {
                // Choosing the active sort again flips the direction; choosing a different sort
                // keeps the previous direction.
                if(tileSortingBehaviour == sort) {
                    // If they are the same sort style, reverse it
                    tileSortingInvert = !tileSortingInvert;
                }
            }
            tileSortingBehaviour = sort;

            // This could be checked other ways
            if(CurrentTab.Value == MapOverviewSubPage.Tiles) {
                SortTiles();
                DetailContents.MarkChanged();
            }

            // Published last so bindings see the final sort and direction together.
            CurrentSorting.Value = tileSortingBehaviour;
            CurrentSortingInvert.Value = tileSortingInvert;
        }

        // just sort our detail contents in the current method, then reverse if tileSortingInvert == true
        private void SortTiles() {
            // List.Sort is not stable, so tiles with equal keys may change order between sorts.
            // Distance example: a tile 3 from the city (squared 9) against one 5 away (squared 25)
            // gives -16, so the nearer tile comes first.
            switch(tileSortingBehaviour) {
                case MapOverviewTileSorting.DistanceFromCity:
                    DetailContents.Value.Sort(TilesByDistance);
                    break;
                case MapOverviewTileSorting.TileLandLevel:
                    DetailContents.Value.Sort(TilesByLandLevel);
                    break;
                case MapOverviewTileSorting.TileLandResources:
                    DetailContents.Value.Sort(TilesByResources);
                    break;
                case MapOverviewTileSorting.TileTimeHeld:
                    DetailContents.Value.Sort(TilesByTimeHeld);
                    break;
            }

            if(tileSortingInvert) {
                // Inverting reverses the already sorted list rather than the comparison.
                DetailContents.Value.Reverse();
            }
        }

        private void ReceiveMapClick(Vector2 squarePos) {
            if(mapClickHandler != null) {
                RectTransform rt = (mapClickHandler.transform as RectTransform);
                if(rt != null) {
                    // The click is relative to the rect's centre; dividing by the size and adding
                    // 0.5 gives UV in 0 to 1, e.g. x = -100 on a 400-wide rect gives 0.25.
                    Vector2 uv = new Vector2((squarePos.x / rt.rect.width) + 0.5f, (squarePos.y / rt.rect.height) + 0.5f);

                    // Convert the UV into map coordinates
                    Vector2 mapLoc = Lorsalio.Grid.SquareUVToMapLocation(uv, currentRegion, false);

                    // Round to an integer if we are above a certain zoom level
                    if(currentZoom < ZoomLevel.Max) {
                        mapLoc.x = Mathf.RoundToInt(mapLoc.x);
                        mapLoc.y = Mathf.RoundToInt(mapLoc.y);
                    }

                    // Select it
                    SelectMapLocation(mapLoc);
                }
            }
        }

        // Transform the location (tile coordinates) to the location on the hexmap
        private Vector2 TransformToLocalMap(Vector2 pos) {
            Region tileRegion = currentRegion;

            // Transform the position to be [0, 1] in the region 
            Vector2 p = new Vector2((pos.x - tileRegion.xMin) / tileRegion.Width(),
                                    (pos.y - tileRegion.yMin) / tileRegion.Height());

            // Transform the position into our hexgrid space
            Vector2 s = new Vector2(1000f, 1000f) * 2f;
            // s is (2000, 2000) and c is (-1000, -1000), so p in 0 to 1 maps to -1000 to 1000 and
            // the region's centre lands on (0, 0).
            Vector2 c = -s * 0.5f;
            return c + Vector2.Scale(s, p);
        }
        
        // Whenever we are zoomed in Max
        public void XValueChanged() {
            CentreOnInputLocation();
        }

        public void YValueChanged() {
            CentreOnInputLocation();
        }

        private void CentreOnInputLocation() {
            int newLocationX = 0;
            int newLocationY = 0;
            // A failed parse leaves 0, so an empty or non-numeric field centres on 0 on that axis
            // before clamping.
            int.TryParse(xInput.text, out newLocationX);
            int.TryParse(yInput.text, out newLocationY);
            CentreOnMapLocation(new Vector2(newLocationX, newLocationY));
        }

        public void MoveToSelectedLocation() {
            // Store data from the input field just in case they have entered it manually, and client side validation fails
            CentreOnInputLocation();

            // Moves the main map and selects the tile there; the overview then closes because
            // doNotDismissOverview is false.
            MoveMapToLocation(SelectedLocation.Value, selectTile: true);
        }

        public static void MoveMapToLocation(Vector2 location, bool selectTile = false, bool doNotDismissOverview = false, object objectToTrack = null) {
			// Teleport mode is read from the map view and passed through so the view movement
			// respects it.
			bool isInTeleportMode = MonoSingleton<MapView>.Instance.InTeleportMode;
            MapView.ViewCoordinates(location, selectTile, true, isInTeleportMode);
			
            if (!doNotDismissOverview)
                Close();
        }

        //------------------------ Data updated callbacks

        private void UpdatedSquads(UpdateSquadStates squads) {
            // Each data handler rebuilds only when its data is on screen; Units as previousTab is
            // 0, so Refresh never returns early for them.
            if(CurrentTab.Value == MapOverviewSubPage.Units) {
                Refresh(MapOverviewSubPage.Units);
            }
        }

        private void UpdatedBookmarks(UpdateBookmarkState bookmarks) {
            if(CurrentTab.Value == MapOverviewSubPage.Bookmarks) {
                Refresh(MapOverviewSubPage.Units);
            }
        }

        private void UpdatedBases(UpdateBaseStates bases) {
            if(CurrentTab.Value == MapOverviewSubPage.Arks || CurrentTab.Value == MapOverviewSubPage.Bases) {
                Refresh(MapOverviewSubPage.Units);
            }
        }

        private void UpdatedAlliance(AllianceResult allianceResult) {
            // The lord flag is set from the alliance's presence alone here; the next Refresh
            // recomputes both flags with its own rule.
            if(allianceResult.alliance != null) {
                HasAllianceLord.Value = true;
                HasMonument.Value     = MonoSingleton<MonumentState>.Instance.Monument != null;
            }
            else {
                HasAllianceLord.Value = false;
                HasMonument.Value     = false;
            }
        }

        private void SetSubPageInternal(MapOverviewSubPage subPage) {
            if(subPageRadioHandler != null) {
                // Hands the tab index to the radio handler; nothing happens when none is assigned.
                subPageRadioHandler.SetSubPage((int)subPage);
            }
        }
        
        public void SetSubPage(MapOverviewSubPage subPage) {
            // Activate the requested tab, but deactivate the rest
            foreach (MapOverviewSubPage tabEnum in Enum.GetValues(typeof(MapOverviewSubPage)))
            {
                int tabIndex = (int)tabEnum;
                // Tabs without an assigned page element at their index are skipped.
                if(tabIndex >= 0 && tabIndex < pageElements.Length && pageElements[(int)tabEnum] != null)
                {
                    pageElements[(int)tabEnum].SetActive(tabEnum == subPage);
                }
            }

            // Refresh for the new page
            MapOverviewSubPage prevPage = CurrentTab.Value;
            CurrentTab.Value = subPage;
            Refresh(prevPage);
        }

        public void ShortcutCity() {
            // Also used by OnEnable when the map view has no last known location.
            CentreOnMapLocation(PlayerState.me.CityLocation);
        }

        public void ShortcutMonument() {
            if(MonoSingleton<MonumentState>.Instance.Monument != null) {
                CentreOnMapLocation(MonoSingleton<MonumentState>.Instance.Monument.Location);
            }
        }

        public void ShortcutAllianceLord() {
            if (PlayerState.me.Alliance != null) {
                // Centres on the leader's city; without an alliance or a leader nothing moves.
                AllianceMemberDefinition leaderRole = PlayerState.me.Alliance.GetMemberByRole(AllianceMemberLevels.Leader);
                if (leaderRole != null) {
                    CentreOnMapLocation(leaderRole.player.cityLocation);
                }
            }
        }

        public void ShortcutLastBattle() {
        }

        public static void SelectLocation(Vector2 location, bool andZoomIn = false) {
            if(currentInstance != null) {
                currentInstance.CentreOnMapLocation(location);
                // Centring keeps the current zoom; andZoomIn then switches to Max, rebuilding the
                // square around the new centre.
                if(andZoomIn && currentInstance.currentZoom != ZoomLevel.Max) {
                    currentInstance.SelectZoomLevel(ZoomLevel.Max);
                }
            }
        }

        // Paging
        public void PaginatePlusX() {
            Paginate(Vector2.right);
        }

        public void PaginatePlusY() {
            Paginate(Vector2.up);
        }

        public void PaginateMinusX() {
            Paginate(Vector2.left);
        }

        public void PaginateMinusY() {
            Paginate(Vector2.down);
        }

        private void Paginate(Vector2 direction) {
            // Each page moves half a chunk, rounded down.
            int moveDistance = Mathf.FloorToInt(Lorsalio.Grid.ChunkSize / 2);
            Vector2 moveDirection      = direction.normalized * moveDistance;
            Vector2 centerSelectedTile = SelectedLocation.Value;
            // The step is added to the current, possibly fractional selection; CentreOnMapLocation
            // then clamps it, e.g. (40, 40) paged +X becomes (40 + step, 40).
            Vector2 location           = centerSelectedTile + moveDirection;
            CentreOnMapLocation(location);
        }

        private void CheckCanPaginate(Region region) {
            Region bounds = new Region(PlayerState.me.MapBounds);
            // A direction is allowed only while the given region lies strictly inside the map
            // bounds shrunk by 3 on that side.
            bounds.Shrink(3);
            CanPaginate[PagingDirection.MinusX].Value = region.xMin > bounds.xMin;
            CanPaginate[PagingDirection.MinusY].Value = region.yMin > bounds.yMin;
            CanPaginate[PagingDirection.PlusX].Value  = region.xMax < bounds.xMax;
            CanPaginate[PagingDirection.PlusY].Value  = region.yMax < bounds.yMax;
        }
    }
}
