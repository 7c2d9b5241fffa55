/*
 * Drives the main map display by keeping pooled tile views for the grid cells around the map
 * camera and rebuilding them as the camera moves or as map data changes. Each LateUpdate turns the
 * camera position into a grid cell; when the cell changes it drops views outside the surrounding
 * 3x3 chunk, asks MapData for the area and creates views for missing cells, whose overlays are
 * then added a few tiles per frame from a queue. Taps go through OnTap into SelectTile, which
 * moves the highlight, info label, selection square and pulsing occupied highlights and raises the
 * selection events. Squad, mobile squad and ark updates from the state singletons become marching
 * lines, icons and tracked manoeuvres. OnEnable reads the page parameters to pick bookmark preview
 * or the live map, subscribes to those sources and places the camera, and OnDisable undoes this in
 * the same split. Bookmark preview builds its tiles once from a separate tile container instead of
 * MapData.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lorsalio;
using Lorsalio.Utils;
using Lorsalio.Server;
using Lorsalio.UI;
using Grid = Lorsalio.Grid;
using Region = Lorsalio.Grid.Region;
using Color = UnityEngine.Color;

namespace MileRa
{
    /// <summary>
    /// Manager for the main map view
    /// </summary>
    public class MapView : MonoSingleton<MapView>
    {
        #region Public Data
        /// <summary>
        /// Sentinel for currentGridX and currentGridY meaning no cell is tracked yet; OnEnable
        /// checks for it to force a grid rebuild, and FlushTiles writes it so the next LateUpdate
        /// always sees a cell change.
        /// </summary>
        private const int gridResetPosition = -99999;
        /// <summary>
        /// World position of the camera last recorded by the Move methods, LateUpdate and
        /// OnDisable; OnEnable returns the camera here when no page parameters are given, and
        /// ResetState clears it to null so the city is used instead.
        /// </summary>
        public Vector3? LastKnownPosition;
        /// <summary>
        /// Teleport state before the latest change; OnDisable stores the live state here before
        /// clearing it, so the next OnEnable can tell that teleport mode was on and switch it off
        /// properly.
        /// </summary>
        private bool prevTeleportMode;
        /// <summary>
        /// Invoked with the new teleport state wherever InTeleportMode is assigned; every caller
        /// checks it for null first.
        /// </summary>
        public static FastAction<bool> onTeleportModeChanged;
        #endregion

        #region Public Functions

        /// <summary>
        /// Raised by SelectTile with the tile data only when a different tile becomes selected; the
        /// empty delegate lets it be invoked with no null check.
        /// </summary>
        public static event Action<Tile> _onTileSelected = delegate { };
        /// <summary>
        /// Raised when selection moves from one tile to another, and by RemoveSelection when the
        /// selection square is removed without another selection following.
        /// </summary>
        public static event Action<Tile> _onTileDeselected = delegate { };
        /// <summary>
        /// Called at the end of CreateTile with each new view after its Tile is assigned, including
        /// views whose content setup threw and was logged.
        /// </summary>
        public event Action<SimpleTileView> PostTileCreationActions = delegate { };

        /// <summary>Instantly move the map camera to the provided world space position</summary>
        public void MoveCameraToWorldSpace(int x, int y, int z)
        {
            // The recorded position is read back from the camera after the snap rather than taken
            // from the arguments.
            mapCamera.SnapTo(new Vector3(x, y, z));
            LastKnownPosition = mapCamera.position;
        }

        /// <summary>Instantly move the map camera to the provided world space position</summary>
        public void MoveCameraToWorldSpace(Vector3 worldSpacePos)
        {
            mapCamera.SnapTo(worldSpacePos);
            LastKnownPosition = mapCamera.position;
        }

        /// <summary>Instantly move the map camera to the provided grid space position</summary>
        public void MoveCameraToGridSpace(int x, int y)
        {
            // Grid cells are converted to a world position with Grid.GridReferenceToPosition
            // before snapping.
            mapCamera.SnapTo(Grid.GridReferenceToPosition(x, y));
            LastKnownPosition = mapCamera.position;
        }
        /// <summary>Instantly move the map camera to the provided grid space position</summary>
        public void MoveCameraToGridSpace(Vector2 gridSpacePos, bool roundToInt = true)
        {
            // The int cast truncates toward zero, so (3.7, -2.4) snaps to cell (3, -2); without
            // rounding the float overload can centre the camera between cells.
            if (roundToInt)
            {
                mapCamera.SnapTo(Grid.GridReferenceToPosition((int)gridSpacePos.x, (int)gridSpacePos.y));
            }
            else
            {
                mapCamera.SnapTo(Grid.GridReferenceToPosition(gridSpacePos.x, gridSpacePos.y));
            }
            LastKnownPosition = mapCamera.position;
        }

        /// <summary>
        /// Uses Unity's viewport space, where x and y run from 0 to 1 across the map camera's view
        /// and z is the distance from the camera.
        /// </summary>
        public Vector3 GetWorldPosToViewportPos(Vector3 worldPosition)
        {
            return mapCamera.Camera.WorldToViewportPoint(worldPosition);
        }

        /// <summary>
        /// Returns the tile view for the given grid coordinates
        /// </summary>
        public SimpleTileView GetTile(int x, int y)
        {
            // Converts the cell to the visibleTiles key with MapData.GridToHash; the result is
            // null when no view is loaded there.
            return GetTile(MapData.GridToHash(x, y));
        }

        /// <summary>Whether we are in teleport mode or not</summary>
        public bool InTeleportMode { get; private set; }
        #endregion

        #region Private Data

        /// <summary>
        /// Added to every tile position in CreateTile.
        /// </summary>
        [SerializeField]
        Vector3 tileOffset = Vector3.zero;
        /// <summary>
        /// Applied as the camera's local Euler angles in Awake and OnEnable; OnTap's
        /// screen-to-ground projection depends on the x angle set here.
        /// </summary>
        [SerializeField]
        Vector3 cameraRotation = Vector3.zero;
        /// <summary>
        /// Thickness and tiling below are passed to every LinkedLandOverlay mesh, for both
        /// linked-land borders and unlinked building borders.
        /// </summary>
        [SerializeField]
        float linkedLandLineThickness = 0.1f;
        [SerializeField]
        float linkedLandTextureTiling = 8;
        /// <summary>
        /// Grid cell under the camera at the last LateUpdate rebuild; it is the centre of
        /// VisibleArea.
        /// </summary>
        int currentGridX = gridResetPosition;
        int currentGridY = gridResetPosition;

        /// <summary>
        /// Used for marching lines headed to virtual objectives by the local player or allies, and
        /// for the full border drawn around buildings that can show an unlinked border.
        /// </summary>
        [SerializeField]
        Color virtualObjectiveMarchColour = new Color(255, 255, 255, 255);

        /// <summary>
        /// Renderers switched to pulsingMaterial by PulseLinkedMapTiles; RemoveLinkedLandPulse
        /// drains the queue and gives each survivor tileMaterialOccupied.
        /// </summary>
        Queue<Renderer> highlightedOccupiedTiles = new Queue<Renderer>();

        /// <summary>
        /// Tint given to nonCapturableMaterial while the capturable view is on or teleport mode is
        /// active; white otherwise.
        /// </summary>
        [SerializeField]
        Color darkenedColour = new Color(0.58f, 0.58f, 0.58f, 1f);

        /// <summary>
        /// Last capturable-view state chosen outside teleport mode; ToggleCapturableTileView leaves
        /// it unchanged while teleporting, so leaving teleport mode can restore it.
        /// </summary>
        bool showLinkedLand = true;

        /// <summary>
        /// Movement views keyed by movement ID; OnSquadMovementsUpdated indexes it directly and
        /// treats a null result as no view yet.
        /// </summary>
        Lorsalio.Utils.DictionaryWithDefault<string, SquadMovementView> squadMovements =
            new Lorsalio.Utils.DictionaryWithDefault<string, SquadMovementView>();
        /// <summary>
        /// Moving-ark views keyed by ark ID, reconciled against ArkMapState by RefreshArks.
        /// </summary>
        Dictionary<string, ArkMovementView> arkViews = new Dictionary<string, ArkMovementView>();
        /// <summary>
        /// Deployment line objects keyed by ark ID; OnDeploymentChanged destroys all of them and
        /// rebuilds the set from scratch each time.
        /// </summary>
        Dictionary<string, GameObject> arkDeployments = new Dictionary<string, GameObject>();

        /// <summary>
        /// Scratch lists for items found while enumerating a dictionary, so removal happens after
        /// the loop; each is cleared after use.
        /// </summary>
        List<SimpleTileView> _tempTilesToRemove = new List<SimpleTileView>();
        List<SquadMovementView> _tempMovementToRemove = new List<SquadMovementView>();

        [SerializeField]
        GameObject selectedTileInformation;
        [SerializeField]
        GameObject mobileSquadIcon;

        [SerializeField]
        SquadMovementView squadMovementPrefab;
        [SerializeField]
        DeploymentLine deploymentLine;

        [SerializeField]
        GameObject teleportPfx;
        [SerializeField]
        MenuPage mapMenuPage;
        /// <summary>
        /// Holds tiles unpacked from a bookmark region, so preview never writes into
        /// MapData.MainTileContainer.
        /// </summary>
        TileContainer bookmarkTileContainer = new TileContainer(2048, 512);

        [SerializeField]
        Material tileMaterialHighlight;
        [SerializeField]
        Material tileMaterialOccupied;
        [SerializeField]
        Material tileValidTeleportMaterial;
        [SerializeField]
        Material pulsingMaterial;

        [Header("Linked Land Variables")]
        [SerializeField]
        Material linkedLandMaterial;
        [SerializeField]
        Material virtualTargetLandMaterial;

        [Space]
        [SerializeField]
        GameObject tileSelectionPrefab;
        /// <summary>
        /// Instance spawned by AddSelection and destroyed by RemoveSelection; its presence decides
        /// whether RemoveSelection hides the label and raises the deselect event.
        /// </summary>
        GameObject tileSelectionObject;

        [SerializeField]
        RangeIndicator frontierRangePrefab;
        /// <summary>
        /// Range indicator parented to the selected tile view; it only exists while
        /// tileSelectionObject does and is destroyed with it.
        /// </summary>
        RangeIndicator frontierRangeObject;

        [SerializeField]
        GameObject arkPrefab;

        /// <summary>
        /// Makes the next LateUpdate rebuild the grid even if the camera cell is unchanged; while
        /// it is set, UpdateTeleportModeState skips its own request because LateUpdate will send
        /// one.
        /// </summary>
        bool forceRefreshGrid;

        [SerializeField]
        MapCamera mapCamera;
        /// <summary>
        /// Flat highlight mesh created once in Awake; OnTap also borrows its transform as a helper
        /// for projecting the tap point.
        /// </summary>
        GameObject highlight;
        NamePlateOverlay selectedTileInfoLabel;
        /// <summary>
        /// Loaded tile views keyed by MapData.GridToHash(x, y); RefreshRegion can leave a key with
        /// a null value, so loops over it check each value.
        /// </summary>
        Dictionary<int, SimpleTileView> visibleTiles;
        SimpleTileView currentlySelectedTile;

        [SerializeField]
        Material nonCapturableMaterial;

        // Mobile squads
        List<MobileSquadView> mobileSquads;

        /// <summary>
        /// Server time in milliseconds before which UpdateSquads does nothing; update handlers set
        /// it to now to force the next tick, and UpdateSquads sets it to the earliest pending end
        /// time.
        /// </summary>
        long nextSquadUpdate = 0;

        // Bookmark
        bool bookmarkPreview;
        /// <summary>
        /// Whether the bookmark container and its views have been built for the current bookmark;
        /// OnEnable resets it whenever page parameters arrive.
        /// </summary>
        bool bookmarkDataGenerated;
        MapDataRegion bookmarkMapRegion;

        /// <summary>
        /// Container read by RefreshRegion, occupation highlights and teleport highlights;
        /// RefreshRegion points it at the main container and RefreshBookmarkRegion at the bookmark
        /// one.
        /// </summary>
        TileContainer currentTileContainer;
        /// <summary>
        /// The one cell OnTap accepts while restricted selection is on.
        /// </summary>
        Vector2 selectableTileLocation = new Vector2();
        /// <summary>
        /// Tile views waiting for overlays; CreateTile fills it outside bookmark preview and
        /// UpdatePendingTileSetup drains it from LateUpdate.
        /// </summary>
        Queue<SimpleTileView> pendingOverlaySetup = new Queue<SimpleTileView>();

        /// <summary>
        /// Caps on how many tiles that actually gained an overlay are set up per frame; tiles with
        /// no overlay do not count toward the cap.
        /// </summary>
        [SerializeField]
        int MaxOverlaysSetupPerFrame_Normal = 1;
        [SerializeField]
        int MaxOverlaysSetupPerFrame_HighEnd = 3;

        /// <summary>
        /// Renderer sort orders, where higher values draw on top: highlight 190, linked land 160,
        /// valid teleport 155, occupied 150, building border 140.
        /// </summary>
        [SerializeField]
        int sortOrderLinkedLand = 160;
        [SerializeField]
        int sortOrderOccupied = 150;
        [SerializeField]
        int sortOderTeleportValid = 155;
        [SerializeField]
        int sortOrderBuildingBorder = 140;
        [SerializeField]
        int sortOrderHighlight = 190;

        /// <summary>
        /// Pairs each GlobalSpinner.BeginSpinner with exactly one EndSpinner, whether the map
        /// response arrives or OnDisable runs first.
        /// </summary>
        bool waitingForRegionResponse;

        /// <summary>Data associated with the current page</summary>
        MapViewPageParameters storedPageParameters;

        /// <summary>Determines whether tile selection should be restricted to one tile</summary>
        bool useRestrictedTileSelection;

        /// <summary>
        /// Half extents of the visible area in cells; 11 gives a 23 by 23 block centred on the
        /// camera cell before it is clipped to the map bounds.
        /// </summary>
        [SerializeField]
        int m_gridDisplayHalfWidth = 11;
        [SerializeField]
        int m_gridDisplayHalfHeight = 11;
        /// <summary>
        /// ShowConditionalIdentifiers is turned on when the page parameters ask to select a tile
        /// and off again in OnDisable.
        /// </summary>
        [SerializeField]
        ShowSpecificOverlaysOnly overlayHandler;
        /// <summary>
        /// Public flag checked in LateUpdate: when set, every visible view whose Tile has
        /// OccupationDirty gets its occupation highlight and linked-land border rebuilt, then both
        /// flags are cleared.
        /// </summary>
        [NonSerialized]
        public bool TileOccupationDirty = false;

        #endregion

        #region MonoBehaviour
        /// <summary>
        /// Builds the collections, highlight and info label before any enable or update callback
        /// can touch them.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            // ResetState runs when the game sequence shuts down; OnDestroy removes the handler.
            GameSequence._onShutdown += ResetState;
            visibleTiles = new Dictionary<int, SimpleTileView>();
            mobileSquads = new List<MobileSquadView>();
            UpdateCameraSettings();
            highlight = CreateHighlight();
            highlight.SetActive(false);
            // The label is spawned at (-1000, -1000, -1000) so it stays out of view until a tile
            // is selected.
            GameObject infoTag = Instantiate(selectedTileInformation,
                new Vector3(-1000, -1000, -1000), Quaternion.identity) as GameObject;
            selectedTileInfoLabel = infoTag.GetComponent<NamePlateOverlay>();
            infoTag.SetActive(false);
            selectedTileInfoLabel.transform.ParentAndRetainLocalTransform(this.transform);

            // Sets the shared materials' tints to the shown state; OnDestroy makes the same call
            // so the materials are left in that state.
            ToggleCapturableTileView(true);
        }

        private void OnDestroy()
        {
            ToggleCapturableTileView(true);
            GameSequence._onShutdown -= ResetState;
        }

        /// <summary>
        /// Returns every loaded view to the pool and writes the sentinel cell, so the next live-map
        /// LateUpdate treats the camera as having moved and rebuilds all views.
        /// </summary>
        public void FlushTiles()
        {
            // reset the tile grid state
            currentGridX = gridResetPosition;
            currentGridY = gridResetPosition;

            // destroy any existing pooled tiles
            foreach (var item in visibleTiles)
            {
                DisposeOfTile(item.Value);
            }
            visibleTiles.Clear();
        }

        /// <summary>
        /// The order matters: InTeleportMode must be assigned before ToggleCapturableTileView runs,
        /// because that method reads it when choosing the material tints.
        /// </summary>
        private void UpdateTeleportModeState(bool newTeleportModeState)
        {
            prevTeleportMode = InTeleportMode;
            InTeleportMode = newTeleportModeState;
            if (onTeleportModeChanged != null)
            {
                onTeleportModeChanged.Invoke(InTeleportMode);
            }

            // Passing showLinkedLand restores the pre-teleport capturable view when teleport mode
            // ends.
            ToggleCapturableTileView(showLinkedLand);

            // ReRequestVisibleArea marks the loaded tiles for refresh and sends a forced request
            // carrying the new teleport flag.
            if (!forceRefreshGrid)
            {
                ReRequestVisibleArea();
            }
        }

        /// <summary>
        /// Null views are skipped; others go back to TilePool rather than being destroyed.
        /// </summary>
        private void DisposeOfTile(SimpleTileView tile)
        {
            if (tile != null)
            {
                TilePool.Instance.DisposeOfTileView(tile);
            }
        }

        private void UpdateCameraSettings()
        {
            if (mapCamera != null)
            {
                mapCamera.transform.localEulerAngles = cameraRotation;
            }
        }

        /// <summary>
        /// Expects a loaded view at (x, y); the highlight becomes its child, raised slightly above
        /// the tile surface.
        /// </summary>
        private void HighlightTile(int x, int y)
        {
            SimpleTileView pooledTile = GetTile(x, y);
            highlight.transform.parent = pooledTile.transform;
            highlight.transform.localPosition = Vector3.up * 0.0002f;
        }

        /// <summary>
        /// Flips the remembered capturable-view state.
        /// </summary>
        public void ToggleCapturableTileView()
        {
            ToggleCapturableTileView(!showLinkedLand);
        }

        /// <summary>
        /// With on true and teleport mode off, non-capturable tiles are darkened and both border
        /// tints get alpha 1; in teleport mode the darkening stays but both borders get alpha 0 and
        /// showLinkedLand is left as it was. The border colours' RGB values are kept; only alpha
        /// changes.
        /// </summary>
        public void ToggleCapturableTileView(bool on)
        {
            nonCapturableMaterial.SetColor("_Color", on || InTeleportMode ? darkenedColour : Color.white);

            var color = linkedLandMaterial.GetColor("_TintColor");
            linkedLandMaterial.SetColor("_TintColor", new Color(color.r, color.g, color.b, (on && !InTeleportMode) ? 1.0f : 0.0f));

            color = virtualTargetLandMaterial.GetColor("_TintColor");
            virtualTargetLandMaterial.SetColor("_TintColor", new Color(color.r, color.g, color.b, (on && !InTeleportMode) ? 1.0f : 0.0f));

            if (!InTeleportMode)
            {
                showLinkedLand = on;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Null both for missing keys and for keys whose view RefreshRegion cleared.
        /// </summary>
        private SimpleTileView GetTile(int index)
        {
            return visibleTiles.TryGetWithDefault(index, null);
        }

        /// <summary>
        /// Registered on GestureMonitor.TapHandlers2D in OnEnable; taps over UI, on a 2D collider
        /// or during bookmark preview are ignored.
        /// </summary>
        private void OnTap(Vector2 position, Collider2D collider, bool isOverUIElement)
        {
            // if the user is currently previewing an area, ignore their taps
            if (isOverUIElement || bookmarkPreview || collider != null)
            {
                return;
            }

            // hack to convert the screen position to world space, since highlight isn't created on the correct map plane

            Vector3 highlightOriginalPosition = highlight.transform.position;
            // The highlight's parent and position are saved so a rejected tap can put them back.
            Transform highlightOriginalParent = highlight.transform.parent;
            highlight.SetActive(false);
            highlight.transform.parent = mapCamera.transform;
            // Maps the tap to camera-local coordinates on the orthographic view plane: a tap at
            // the screen centre gives (0, 0), and one at the right edge gives x = aspect *
            // orthographicSize.
            highlight.transform.localPosition = new Vector3(
                (position.x / Screen.width - 0.5f) * mapCamera.aspect * 2 * mapCamera.orthographicSize,
                (position.y / Screen.height - 0.5f) * 2 * mapCamera.orthographicSize,
                0);

            // Projects the view-plane point along the camera's forward axis down to y = 0;
            // forward's y component is -sin(pitch), so moving depth = y / sin(pitch) removes
            // exactly y, e.g. at 90° pitch and y = 10 the depth is 10.
            Vector3 bottomOfTile = highlight.transform.position;
            float depth = bottomOfTile.y / Mathf.Sin(mapCamera.transform.eulerAngles.x * Mathf.Deg2Rad);
            bottomOfTile += mapCamera.transform.forward * depth;

            int x = 0, y = 0;
            // Grid cells are found from the ground point's x and z.
            Grid.PositionToGridReference(bottomOfTile.x, bottomOfTile.z, ref x, ref y);

            // With restricted selection, a tap on any other cell restores the highlight and
            // selects nothing.
            if (useRestrictedTileSelection)
            {
                if ((int)selectableTileLocation.x != x || (int)selectableTileLocation.y != y)
                {
                    // cancel selection
                    highlight.transform.parent = highlightOriginalParent;
                    highlight.transform.position = highlightOriginalPosition;
                    return;
                }
            }

            SelectTile(x, y);
        }

        /// <summary>
        /// Works out whether the tap reselects the current tile; only a different tile fires
        /// deselect and select events, sends a detail request, opens a dialog and plays a sound.
        /// The label, context UI and pulse run for repeated selections too.
        /// </summary>
        public void SelectTile(int gridX, int gridY)
        {
            var deselectingCurrentTile = false;
            SimpleTileView hitTile = GetTile(gridX, gridY);
            if (currentlySelectedTile != null)
            {
                // A tap on any part of a large building is compared by its centre cell, e.g.
                // tapping (11, 10) of a building centred on (10, 10) while (10, 10) is selected
                // counts as a reselect.
                if (hitTile != null && hitTile.Tile.IsLargeBuilding)
                {
                    // swap it for the center tile
                    gridX = (int)hitTile.Tile.LargeBuildingCenter.x;
                    gridY = (int)hitTile.Tile.LargeBuildingCenter.y;
                }

                // True means the same tile was tapped again, not that it is being cleared.
                deselectingCurrentTile = currentlySelectedTile.Tile.Location.x == gridX && currentlySelectedTile.Tile.Location.y == gridY;
                if (!deselectingCurrentTile)
                {
                    _onTileDeselected(currentlySelectedTile.Tile);
                }
            }

            // now select the new tile (even if that was the cached tile)
            currentlySelectedTile = hitTile;

            // A null view here means the tapped cell has no loaded view; the selection stays
            // empty.
            if (currentlySelectedTile != null)
            {
                // Large buildings are tracked by their centre tile view. If the centre is outside
                // the loaded views, the tapped tile is kept instead.
                if (currentlySelectedTile.Tile.IsLargeBuilding)
                {
                    currentlySelectedTile = GetTile(
                        (int)currentlySelectedTile.Tile.LargeBuildingCenter.x,
                        (int)currentlySelectedTile.Tile.LargeBuildingCenter.y) ?? hitTile;
                }

                // do whatever the current tile needs
                if (true == (!useRestrictedTileSelection))
                {
                    // The info label is only shown when selection is not restricted to one tile.
                    UpdateSelectedTileInfoLabel(currentlySelectedTile.Tile, currentlySelectedTile.gameObject.transform);
                    selectedTileInfoLabel.gameObject.SetActive(true);
                }

                if (!deselectingCurrentTile)
                {
                    // The detail request covers a single cell, which is the large building's
                    // centre only when a tile was already selected before this tap.
                    _onTileSelected(currentlySelectedTile.Tile);

                    // ask for details on this tile if one hasn't been requested recently
                    GameServer4X.Send(new RequestDetailedTileInfo { xMin = gridX, xMax = gridX, yMin = gridY, yMax = gridY });

                    // Outside teleport mode the tile info overlay opens; in teleport mode the
                    // teleport dialog opens for the tapped tile and a selection square is added.
                    if (!InTeleportMode)
                    {
                        TileInfoDialogParameters dialogParams = new TileInfoDialogParameters(currentlySelectedTile.Tile);
                        OverlaySystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_overlay_map_tile_info, dialogParams));
                    }
                    else
                    {
                        TeleportDialogParameters dialogParams = new TeleportDialogParameters(hitTile.Tile);
                        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_teleport, dialogParams));

                        // add selection object
                        if (hitTile.transform != null)
                        {
                            // retrieve radius to pass to selection object
                            float radius = 0;
                            // Selection radius: the local player's catapult uses the catapult
                            // range setting, any other large building 1, and other tiles 0;
                            // AddSelection turns radius r into a square 2r + 1 cells wide, e.g. 3
                            // for a large building.
                            if (hitTile.Tile.BuildingType == Entities.Catapult && hitTile.Tile.PlayerId == PlayerState.me.PlayerId)
                            {
                                radius = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CatapultBaseTileRange);
                            }
                            else if (hitTile.Tile.IsLargeBuilding)
                            {
                                radius = 1;
                            }
                            AddSelection(hitTile, radius);
                        }
                    }
                    mapCamera.SnapTo(mapCamera.position);

                    // play sfx
                    int sfxID;
                    // The sound only plays if the tile defines one for TileSelected.
                    if (currentlySelectedTile.Tile.GetSfx(SfxTypes.TileSelected, out sfxID))
                    {
                        AudioManager.Instance.PlayFX(sfxID, false);
                    }
                }

                // Runs for both new and repeated selections.
                ContextUIManager.Instance.OnSelected(true, currentlySelectedTile.gameObject);
                PulseLinkedMapTiles(currentlySelectedTile);
            }
        }

        /// <summary>
        /// Clears any selection first, raising the deselect event if a selection square existed,
        /// then stores the allowed cell and moves the highlight onto it.
        /// </summary>
        public void RestrictTileSelection(bool enabled, Vector2 tileLocation)
        {
            RemoveSelection(false);
            useRestrictedTileSelection = enabled;
            if (enabled)
            {
                selectableTileLocation = tileLocation;
                highlight.transform.position = Grid.GridReferenceToPosition(tileLocation.x, tileLocation.y);
            }
        }

        /// <summary>
        /// Only a tile occupied by someone other than the local player starts a pulse; for empty
        /// tiles or the local player's own tiles nothing changes, including a pulse already queued.
        /// </summary>
        public void PulseLinkedMapTiles(SimpleTileView selectedTile)
        {
            if (selectedTile == null)
            {
                return;
            }

            if (selectedTile.Tile.OccupiedBy != TileStates.Empty && selectedTile.Tile.PlayerId != PlayerState.me.PlayerId)
            {
                // Renderers that were already pulsing get the occupied material back before the
                // new set is queued.
                RemoveLinkedLandPulse();

                // The earlier pulse has already been cleared, so returning here leaves no tile
                // pulsing.
                if (currentlySelectedTile == null || currentlySelectedTile.Highlight == null)
                {
                    return;
                }

                // The selected view's own highlight is pulsed first; it also matches the loop
                // below, and queuing a renderer twice is harmless because draining only resets its
                // material.
                if (currentlySelectedTile != null && currentlySelectedTile.Highlight != null)
                {
                    var renderer = currentlySelectedTile.Highlight.GetComponent<Renderer>();
                    renderer.sharedMaterial = pulsingMaterial;
                    highlightedOccupiedTiles.Enqueue(renderer);
                }

                // Every loaded view owned by the same player that has an occupation highlight
                // joins the pulse.
                foreach (var tileItem in visibleTiles)
                {
                    var tile = tileItem.Value;
                    if (tile.Tile.PlayerId == selectedTile.Tile.PlayerId)
                    {
                        if (tile.Highlight != null)
                        {
                            var renderer = tile.Highlight.GetComponent<Renderer>();
                            renderer.sharedMaterial = pulsingMaterial;
                            highlightedOccupiedTiles.Enqueue(renderer);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The label and deselect event depend on a selection square existing; the pulse and
        /// currentlySelectedTile are cleared in every case. AddSelection passes selectingAnother =
        /// true because a new selection follows immediately.
        /// </summary>
        public void RemoveSelection(bool selectingAnother = false)
        {
            if (tileSelectionObject != null)
            {
                Destroy(tileSelectionObject);

                tileSelectionObject = null;

                // remove the frontier range prefab too

                if (frontierRangeObject != null)
                {
                    Destroy(frontierRangeObject.gameObject);
                    frontierRangeObject = null;
                }

                if (!selectingAnother)
                {
                    RemoveTileLabels();
                    _onTileDeselected(currentlySelectedTile.Tile);
                }
            }

            RemoveLinkedLandPulse();
            currentlySelectedTile = null;
        }

        /// <summary>
        /// Renderers destroyed since they were queued compare equal to null in Unity, so they are
        /// dropped; each remaining one gets tileMaterialOccupied whatever it had before.
        /// </summary>
        private void RemoveLinkedLandPulse()
        {
            // restore any other tiles to their original material
            while (highlightedOccupiedTiles.Count > 0)
            {
                if (highlightedOccupiedTiles.Peek() != null)
                {
                    highlightedOccupiedTiles.Dequeue().sharedMaterial = tileMaterialOccupied;
                }
                else
                {
                    highlightedOccupiedTiles.Dequeue();
                }
            }
        }

        /// <summary>
        /// Reparents the label to MapView with worldPositionStays false, then parks it far off the
        /// map so no camera draws it.
        /// </summary>
        public void RemoveTileLabels()
        {
            selectedTileInfoLabel.gameObject.SetActive(false);
            // move it out of any map frustum
            selectedTileInfoLabel.transform.SetParent(transform, false);
            selectedTileInfoLabel.transform.position = new Vector3(-1000, -1000, -1000);
        }

        /// <summary>
        /// Replaces any existing square without raising deselect, spawns the prefab under MapView
        /// rather than the tile, and applies the tile's rotation and position to the prefab's own
        /// offset.
        /// </summary>
        public void AddSelection(SimpleTileView tileView, float selectionScale)
        {
            Transform tileTransform = tileView.transform;

            if (tileSelectionObject != null)
            {
                RemoveSelection(true);
            }

            currentlySelectedTile = tileView;

            // selectionScale 0 gives a 1x1 square and 1 gives 3x3; z stays 1 so the square stays
            // flat.
            float scale = 2 * selectionScale + 1;
            tileSelectionObject = ObjectUtils.SpawnPrefab(tileSelectionPrefab, transform);
            tileSelectionObject.transform.rotation = tileTransform.rotation * tileSelectionObject.transform.rotation;
            tileSelectionObject.transform.position += tileTransform.position;
            tileSelectionObject.transform.localScale = new Vector3(scale, scale, 1);

            // The range indicator is only added for the local player's buildings of a type allowed
            // to show one, and it is parented to the tile view.
            if (currentlySelectedTile != null
                && currentlySelectedTile.Tile.PlayerId == PlayerState.me.PlayerId
                && Base.CanShowRangeIndicator(currentlySelectedTile.Tile.BuildingType))
            {
                // show range of search potential
                frontierRangeObject = ObjectUtils.SpawnPrefab<RangeIndicator>(frontierRangePrefab, currentlySelectedTile.transform);
                frontierRangeObject.SetRange(GameDefinitions.GlobalSettingAsFloat(GlobalSettings.FrontierBaseRuinSearchRadius));
            }
        }

        /// <summary>
        /// Cells drawn around the camera, clipped to the player's map bounds, e.g. camera cell
        /// (100, 50) with half extents 11 gives x 89..111 and y 39..61.
        /// </summary>
        public Region VisibleArea
        {
            get
            {
                Region mapBounds = PlayerState.me.MapBounds;
                return new Region(currentGridX - m_gridDisplayHalfWidth,
                        currentGridX + m_gridDisplayHalfWidth,
                        currentGridY - m_gridDisplayHalfHeight,
                        currentGridY + m_gridDisplayHalfHeight)
                    .IntersectionWith(mapBounds);
            }
        }

        /// <summary>
        /// Runs on game shutdown; clearing LastKnownPosition makes the next OnEnable fall back to
        /// the city position.
        /// </summary>
        public void ResetState()
        {
            LastKnownPosition = null;
            FlushTiles();
            RemoveAllMobileSquads();
            RemoveAllSquadMovement();
        }

        /// <summary>
        /// Marks every loaded tile with ForceRefresh, then sends a forced request centred on the
        /// current cell that carries the teleport flag.
        /// </summary>
        public void ReRequestVisibleArea()
        {
            if (visibleTiles != null && visibleTiles.Count > 0)
            {
                foreach (var tile in visibleTiles)
                {
                    if (tile.Value != null)
                    {
                        tile.Value.Tile.ForceRefresh = true;
                    }
                }
            }

            MapData.RequestCurrentMapView(MapData.FlagForceRequest, currentGridX, currentGridY, InTeleportMode);
        }

        /// <summary>
        /// Flushing sets the sentinel cell, so the next LateUpdate respawns all views under the
        /// updated definitions.
        /// </summary>
        private void OnGameDefinitionsUpdated(UpdateGameDefinitions gameDefinitions)
        {
            FlushTiles();
        }

        /// <summary>
        /// Handler for MapData.onTilesChanged; RefreshRegion clips the changed region to what is
        /// visible.
        /// </summary>
        private void OnTilesChanged(MapData tileData, Region region)
        {
            RefreshRegion(region);
        }

        /// <summary>
        /// Only the first request while none is pending starts the spinner, so repeated requests do
        /// not stack it.
        /// </summary>
        private void OnUserTriggeredMapRequest()
        {
            if (waitingForRegionResponse == false)
            {
                GlobalSpinner.Instance.BeginSpinner();
                waitingForRegionResponse = true;
            }
        }

        /// <summary>
        /// Ends the spinner once per pending request and ignores responses that arrive when none is
        /// pending.
        /// </summary>
        private void OnMapResponse()
        {
            if (waitingForRegionResponse)
            {
                GlobalSpinner.Instance.EndSpinner();
                waitingForRegionResponse = false;
            }
        }

        /// <summary>
        /// Pulls nextSquadUpdate to now so the next UpdateSquads tick re-reads end times, then
        /// syncs one view, one marching line and one tracked manoeuvre per movement and refreshes
        /// the visible tiles.
        /// </summary>
        private void OnSquadMovementsUpdated()
        {
            nextSquadUpdate = ServerTime.CurrentTimeMS;
            foreach (var item in SquadMovementState.Instance.SquadMovements)
            {
                var movement = item.Value;

                // ignore revealed incoming attacks
                IncomingAttack incoming;
                // Revealed incoming attacks are shown as mobile squads by
                // OnIncomingAttacksUpdated, so they get no movement view here.
                if (SquadMovementState.Instance.IncomingAttacks.TryGetValue(movement.ID, out incoming)
                    && incoming.Revealed)
                {
                    continue;
                }

                if (movement == null)
                {
                    continue;
                }

                // A null result means this movement has no view yet.
                var existingView = squadMovements[movement.ID];
                if (existingView == null)
                {
                    // new deploy request not already represented
                    var view = ObjectUtils.SpawnPrefab<SquadMovementView>(squadMovementPrefab, transform);
                    view.transform.ResetTransformToIdentity();
                    view.Item = movement;

                    // The line is parented to the view, so destroying the view also removes the
                    // line.
                    CreateDeploymentLine(movement.StartLocation, movement.EndLocation, view.transform, view.IsFriendly.Value ? TileStates.Mine : TileStates.Enemy);
                    squadMovements[movement.ID] = view;
                }
                else if ((Tasks)existingView.TaskType != movement.TaskType)
                {
                    // A changed task type replaces the view; a movement that became Return gets no
                    // new view.
                    Destroy(existingView.gameObject);
                    squadMovements.Remove(existingView.Item.ID);
                    if (movement.TaskType != Tasks.Return)
                    {
                        var view = ObjectUtils.SpawnPrefab<SquadMovementView>(squadMovementPrefab, transform);
                        view.transform.ResetTransformToIdentity();
                        view.Item = movement;

                        CreateDeploymentLine(movement.StartLocation, movement.EndLocation, view.transform, view.IsFriendly.Value ? TileStates.Mine : TileStates.Enemy);
                        squadMovements[movement.ID] = view;
                    }
                }

                if (movement.TaskType != Tasks.Return)
                {
                    // End location is truncated to whole cells, and any task type other than
                    // Reinforce is reported as Supply.
                    var task = new Task
                    {
                        startTime = movement.StartTime.ToUnixTime(),
                        startLocation = new FloatCoord { x = movement.StartLocation.x, y = movement.StartLocation.y },
                        endTime = movement.EndTime.ToUnixTime(),
                        endLocation = new Coord { x = (int)movement.EndLocation.x, y = (int)movement.EndLocation.y },
                        type = movement.TaskType == Tasks.Reinforce ? (int)Tasks.Reinforce : (int)Tasks.Supply
                    };

                    // Still reached only for non-Return movements, each of which has a view in
                    // squadMovements at this point.
                    MonoSingleton<TileOverlayManager>.Instance.TrackManoeuvre(
                        ManoeuvreTimer.TileManoeuvreType.OtherSquad,
                        movement.ID,
                        task,
                        squadMovements[movement.ID].IsFriendly);
                }
                else
                {
                    // Returning movements stop being tracked on tiles.
                    MonoSingleton<TileOverlayManager>.Instance.TryUntrackManoeuvre(
                        ManoeuvreTimer.TileManoeuvreType.OtherSquad,
                        movement.ID);
                }
            }

            // Refreshes the visible tiles after all movements are synced.
            RefreshRegion(VisibleArea);
        }

        /// <summary>
        /// Destroys every existing ark line, then draws one per deployment: the player's own arks
        /// in the Mine colour with a tracked manoeuvre whose type is the ark state, other arks in
        /// the AlliedPlayerMatch colour marked as alliance. Preparing deployments are drawn faded.
        /// </summary>
        private void OnDeploymentChanged()
        {
            foreach (var line in arkDeployments)
            {
                Destroy(line.Value);
            }
            arkDeployments.Clear();

            foreach (var item in ArkMapState.Instance.Deployments)
            {
                var deployment = item.Value;
                if (deployment.IsPlayerArk)
                {
                    arkDeployments[deployment.ArkId] = CreateDeploymentLine(
                        deployment.StartLocation,
                        deployment.EndLocation,
                        transform,
                        GameDefinitions.TileStates[TileStates.Mine].color,
                        isArk: true,
                        faded: deployment.State == ArkStates.Preparing);

                    var arkTask = new Task
                    {
                        endLocation = new Coord
                        {
                            x = (int)deployment.EndLocation.x,
                            y = (int)deployment.EndLocation.y,
                        },
                        startLocation = new FloatCoord
                        {
                            x = (int)deployment.StartLocation.x,
                            y = (int)deployment.StartLocation.y,
                        },
                        endTime = deployment.EndTime,
                        type = (int)deployment.State,
                    };

                    MonoSingleton<TileOverlayManager>.Instance.TrackManoeuvre(ManoeuvreTimer.TileManoeuvreType.LocalPlayerArk, deployment.ArkId, arkTask, isFriendly: true);
                }
                else
                {
                    arkDeployments[deployment.ArkId] = CreateDeploymentLine(
                        deployment.StartLocation,
                        deployment.EndLocation,
                        transform,
                        GameDefinitions.TileStates[TileStates.AlliedPlayerMatch].color,
                        isArk: true,
                        faded: deployment.State == ArkStates.Preparing,
                        isAlliance: true);
                }
            }
        }

        /// <summary>
        /// Reuses a view per ark ID, spawns one when missing, assigns the latest movement, then
        /// destroys every view whose ark is no longer moving.
        /// </summary>
        private void RefreshArks()
        {
            var viewsToKeep = new List<ArkMovementView>();
            foreach (var item in ArkMapState.Instance.Movements)
            {
                var movement = item.Value;
                ArkMovementView view = null;
                if (!arkViews.TryGetValue(movement.ArkId, out view))
                {
                    if (arkPrefab != null)
                    {
                        GameObject prefabInstance = GameObject.Instantiate(arkPrefab);
                        prefabInstance.transform.SetParent(transform, false);
                        view = prefabInstance.GetComponent<ArkMovementView>();
                    }
                    else
                    {
                        // Without the prefab the movement is logged and gets no view.
                        HLOutput.LogError("Failed to load prefab for moving ark on map");
                    }
                }
                if (view != null)
                {
                    arkViews[movement.ArkId] = view;
                    view.Item = movement;
                    viewsToKeep.Add(view);
                }
            }

            // Works from a copy of the values so arkViews can be changed inside the loop; each
            // view is removed under the ID of the movement it last held, which is its key.
            var viewsToDestroy = new List<ArkMovementView>(arkViews.Values);
            viewsToDestroy.RemoveAll((v) => { return viewsToKeep.Contains(v); });
            for (var i = 0; i < viewsToDestroy.Count; ++i)
            {
                var view = viewsToDestroy[i];
                Destroy(view.gameObject);
                arkViews.Remove(view.Item.ArkId);
            }
        }

        /// <summary>
        /// Does nothing when no TileOverlayManager exists; otherwise re-syncs mobile squad icons,
        /// tracks every squad that has a location at its truncated cell, and refreshes the visible
        /// tiles.
        /// </summary>
        private void OnSquadsUpdated(UpdateSquadStates squadStates)
        {
            if (MonoSingleton<TileOverlayManager>.Instance == null)
            {
                return;
            }

            CheckMobileSquads();

            for (int i = 0; i < squadStates.squads.Count; i++)
            {
                var squad = squadStates.squads[i];
                if (squad != null && squad.location != null)
                {
                    MonoSingleton<TileOverlayManager>.Instance.TrackSquadForReinforcment(
                        squad.squadId,
                        new Coord { x = (int)squad.location.x, y = (int)squad.location.y },
                        (SquadStates)squad.state);
                }
            }

            RefreshRegion(VisibleArea);
        }

        /// <summary>
        /// Each removed attack ID loses its mobile squad icon, movement view and tracked manoeuvre;
        /// then every revealed incoming attack is shown as a hostile mobile squad.
        /// </summary>
        private void OnIncomingAttacksUpdated(List<string> removedAttacks)
        {
            if (MonoSingleton<TileOverlayManager>.Instance == null)
            {
                return;
            }

            for (int i = 0; i < removedAttacks.Count; i++)
            {
                var attackId = removedAttacks[i];
                RemoveMobileSquad(attackId);

                SquadMovementView view;
                // TryGetValue leaves view null when the ID has no movement view.
                squadMovements.TryGetValue(attackId, out view);

                if (view != null)
                {
                    Destroy(view.gameObject);
                    MonoSingleton<TileOverlayManager>.Instance.TryUntrackManoeuvre(ManoeuvreTimer.TileManoeuvreType.OtherSquad, attackId);
                    squadMovements.Remove(attackId);
                }
            }

            foreach (var attack in SquadMovementState.Instance.IncomingAttacks)
            {
                if (attack.Value.Revealed == false)
                {
                    continue;
                }

                // The attack's ID is used as the key into the squad list.
                var squad = SquadState.Instance.Squads[attack.Value.ID];
                if(squad == null)
                {
                    continue;
                }

                AddMobileSquad(squad, false);
            }

            RefreshRegion(VisibleArea);
        }

        /// <summary>
        /// Forces the next UpdateSquads tick; a squad is shown if it is deploying or returning with
        /// a task ID and is not an unrevealed incoming attack, and every other squad's icon is
        /// removed.
        /// </summary>
        private void CheckMobileSquads()
        {
            nextSquadUpdate = ServerTime.CurrentTimeMS;
            foreach (var squadItem in SquadState.Instance.Squads)
            {
                var squad = squadItem.Value;
                if ((squad.State == SquadStates.Deploying || squad.State == SquadStates.Returning) &&
                    string.IsNullOrEmpty(squad.CurrentTask.taskId) == false)
                {
                    // ignore if actually an incoming attack we want to hide (and its not revealed yet)
                    IncomingAttack incomings;
                    if (SquadMovementState.Instance.IncomingAttacks.TryGetValue(squad.SquadId, out incomings)
                        && incomings.Revealed == false)
                    {
                        RemoveMobileSquad(squad.SquadId);
                        continue;
                    }

                    // The icon is treated as friendly unless the squad is an enemy squad.
                    AddMobileSquad(squad, !squad.IsEnemySquad);
                    continue;
                }
                RemoveMobileSquad(squad.SquadId);
            }
        }

        /// <summary>
        /// Bookmark preview rebuilds only from the bookmark data; the live map refreshes tiles, ark
        /// lines and ark views.
        /// </summary>
        private void RefreshCurrent()
        {
            if (bookmarkPreview)
            {
                RefreshBookmarkRegion();
            }
            else
            {
                RefreshRegion(VisibleArea);
                OnDeploymentChanged();
                RefreshArks();
            }
        }

        /// <summary>
        /// For each visible cell in the region a view is dropped when its data has gone, when it
        /// differs from the container's data, or when either terrain is contiguous, and a view is
        /// then created for any empty cell. With fillOnly true, existing views are kept as they are
        /// and only empty cells are filled.
        /// </summary>
        private void RefreshRegion(Region region, bool fillOnly = false)
        {
            // update tiles in the given region if they are within our visible area
            var currentRegion = VisibleArea;

            // Points currentTileContainer at the main container for this and later overlay work.
            currentTileContainer = MapData.MainTileContainer;
            if (currentRegion.Overlaps(region))
            {
                // Only the overlap with the visible area is walked, e.g. a changed region x 0..50
                // while x 89..111 is visible does nothing.
                Region regionToUpdate = region.IntersectionWith(currentRegion);
                for (int x = regionToUpdate.xMin; x <= regionToUpdate.xMax; x++)
                {
                    for (int y = regionToUpdate.yMin; y <= regionToUpdate.yMax; y++)
                    {
                        var index = MapData.GridToHash(x, y);
                        SimpleTileView tileView = GetTile(index);
                        if (tileView != null && !fillOnly)
                        {
                            // check whether the updated data indicates we should actually refresh
                            Tile currentTile = currentTileContainer.GetTile(x, y);
                            if (currentTile == null)
                            {
                                // we cannot see this tile anymore, remove it
                                DisposeOfTile(tileView);
                                // The key stays with a null value, which GetTile reads as empty
                                // and which later loops skip.
                                visibleTiles[index] = null;
                                tileView = null;
                            }
                            else
                            {
                                Tile newTile = tileView.Tile;
                                // Contiguous terrain on either side forces a rebuild even when the
                                // tile data matches.
                                if (Tile.AreTilesDifferent(newTile, currentTile) ||
                                    GameDefinitions.Terrains[newTile.Terrain].contiguous || GameDefinitions.Terrains[currentTile.Terrain].contiguous)
                                {
                                    DisposeOfTile(tileView);
                                    tileView = null;
                                }
                            }
                        }
                        if (tileView == null)
                        {
                            // CreateTile returns null for a missing tile, so the cell stays empty.
                            tileView = CreateTile(x, y, currentTileContainer.GetTile(x, y));
                            if (tileView != null)
                            {
                                visibleTiles[index] = tileView;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks the view up with tile.Index used as the visibleTiles key.
        /// </summary>
        private void UpdateLinkedLandOverlay(Tile tile)
        {
            SimpleTileView tileView = GetTile(tile.Index);
            UpdateLinkedLandOverlay(tileView);
        }

        /// <summary>
        /// Builds a border mesh on the view, with an edge for each neighbour that is missing or not
        /// capturable; LateUpdate only calls this for tiles that can be captured.
        /// </summary>
        private void UpdateLinkedLandOverlay(SimpleTileView tileView)
        {
            if (tileView == null)
            {
                return;
            }

            // Neighbours come from the tile's own parent container, with the flag false, so the
            // edge count matches what GetAdjacentTiles returns for that flag.
            var adjacentTiles = tileView.Tile.ParentContainer.GetAdjacentTiles(tileView.Tile.X, tileView.Tile.Y, false);
            var length = adjacentTiles.Length;
            var lines = new bool[length];
            for (int i = 0; i < length; i++)
            {
                var adjacentTile = adjacentTiles[i];
                if (adjacentTile == null)
                {
                    lines[i] = true;
                }
                else
                {
                    lines[i] = !adjacentTile.DetermineIfCapturable();
                }
            }


            var linkedLandOverlay = LinkedLandOverlay.CreateMesh(tileView.transform,
                                            lines,
                                            linkedLandMaterial,
                                            sortOrderLinkedLand,
                                            Color.blue,
                                            linkedLandLineThickness,
                                            linkedLandTextureTiling);
            if (linkedLandOverlay != null)
            {
                linkedLandOverlay.name = "Linked Land";
            }
        }

        /// <summary>
        /// Reads the page parameters, subscribes to live updates unless previewing a bookmark,
        /// places the camera, syncs teleport mode, then starts squad tracking and the repeating
        /// UpdateSquads tick for the live map.
        /// </summary>
        private void OnEnable()
        {
            // Null when the page was opened without parameters.
            storedPageParameters = (MapViewPageParameters)mapMenuPage.PageParameters;

            // A flushed or never-built grid forces the next LateUpdate to rebuild even if the
            // camera lands on the same cell.
            if (currentGridX == gridResetPosition || currentGridY == gridResetPosition)
            {
                forceRefreshGrid = true;
            }

            if (storedPageParameters != null)
            {
                // Parameters decide bookmark mode; without parameters the view is always the live
                // map.
                bookmarkPreview = storedPageParameters.BookmarkViewMode;
                bookmarkMapRegion = storedPageParameters.BookmarkMapRegion;
                bookmarkDataGenerated = false;
            }
            else
            {
                bookmarkPreview = false;
            }

            if (bookmarkPreview)
            {
                // if viewing a bookmark, hide the normal left sidebar overlay as its just cluttering up the UI
                List<GuiPageIdentifier> pagesToSuppress = new List<GuiPageIdentifier>(4);
                pagesToSuppress.Add(GuiPageIdentifier.s_overlay_resource_bar);
                pagesToSuppress.Add(GuiPageIdentifier.s_overlay_main_menu_bar);
                pagesToSuppress.Add(GuiPageIdentifier.s_overlay_map_sidebar);
                pagesToSuppress.Add(GuiPageIdentifier.s_overlay_expanding_chat);

                // Bookmark preview hides these four overlay pages; OnDisable restores them.
                Lorsalio.UI.OverlaySystem.Instance.SuppressPages(pagesToSuppress);
            }
            else
            {
                // Each subscription here has a matching removal in OnDisable's live-map branch.
                MapData.onTilesChanged += OnTilesChanged;
                GestureMonitor.TapHandlers2D += OnTap;
                // Asks SquadMovementState for fresh squad data, which arrives through the handlers
                // subscribed below.
                SquadMovementState.Instance.RequestSquads();

                // subscribe to updated game data (to flush tiles) and squad data (to track mobile squads)
                GameServer4X._onUpdateGameDefinitions += OnGameDefinitionsUpdated;
                SquadState._onUpdateSquadStates += OnSquadsUpdated;
                MapData.onUserTriggeredMapRequest += OnUserTriggeredMapRequest;
                MapData.onMapResponse += OnMapResponse;

                ArkMapState.MovementStateChanged += RefreshArks;
                ArkMapState.DeploymentStateChanged += OnDeploymentChanged;

                SquadMovementState.OnSquadMovementsUpdated += OnSquadMovementsUpdated;
                SquadMovementState.OnIncomingAttacksUpdated += OnIncomingAttacksUpdated;
            }

            UpdateCameraSettings();

            if (storedPageParameters != null)
            {
                // we're viewing from link given from inside the game client - show everything
                MoveCameraToGridSpace(storedPageParameters.DesiredFocusPoint, storedPageParameters.RoundToInt);

                if (storedPageParameters.SelectTile == true)
                {
                    // ensure overlays from the selected tile are allowed to be shown
                    overlayHandler.ShowConditionalIdentifiers = true;

                    SelectTile((int)storedPageParameters.DesiredFocusPoint.x, (int)storedPageParameters.DesiredFocusPoint.y);
                }

                // Teleport mode is applied when requested, or when it differs from the previous
                // state, e.g. previous true and parameter false runs
                // UpdateTeleportModeState(false).
                if (storedPageParameters.TeleportMode == true || (prevTeleportMode != storedPageParameters.TeleportMode))
                {
                    UpdateTeleportModeState(storedPageParameters.TeleportMode);
                }
            }
            else
            {
                // otherwise we should move the camera to last known position if one exists, or move to city center if we're in game 
                if (LastKnownPosition == null)
                {
                    if (MonoSingleton<BaseState>.Instance.City != null)
                    {
                        // default to city
                        var cityPos = MonoSingleton<BaseState>.Instance.City.Location;
                        // With no recorded position, the camera goes to the city if one exists and
                        // otherwise stays where it is.
                        MoveCameraToGridSpace(cityPos);
                    }
                }
                else
                {
                    MoveCameraToWorldSpace(LastKnownPosition.Value);
                }

                // reset teleport mode, if it was on
                if (prevTeleportMode)
                {
                    UpdateTeleportModeState(false);
                }
            }

            if (!bookmarkPreview) // do not update region if previewing bookmark
            {
                if (InTeleportMode)
                {
                    // Teleport mode forces the camera to full zoom.
                    mapCamera.ForceToFullZoom();
                }

                // Every squad is tracked for reinforcement at its current map cell, with
                // coordinates truncated to whole cells.
                using (var squadEnum = SquadState.Instance.Squads.GetEnumerator())
                {
                    while (squadEnum.MoveNext())
                    {
                        var squad = squadEnum.Current.Value;
                        MonoSingleton<TileOverlayManager>.Instance.TrackSquadForReinforcment(
                            squad.SquadId, new Coord { x = (int)squad.MapLocation.x, y = (int)squad.MapLocation.y }, squad.State);
                    }
                }

                // When squad data is not yet current, OnSquadsUpdated calls CheckMobileSquads once
                // it arrives.
                if (SquadState.Instance.IsUpToDate)
                {
                    CheckMobileSquads();
                }

                // UpdateSquads is called by name every 0.5 seconds after a 0.5 second delay;
                // OnDisable cancels it.
                InvokeRepeating("UpdateSquads", 0.5f, 0.5f);
            }
        }

        /// <summary>
        /// Mirrors OnEnable's branch: ends bookmark suppression, or unsubscribes, ends any pending
        /// spinner, destroys icons and ark views and records the camera position; teleport mode is
        /// cleared either way.
        /// </summary>
        void OnDisable()
        {
            if (bookmarkPreview)
            {
                OverlaySystem.Instance.UnsuppressPages();
            }
            else
            {
                CancelInvoke("UpdateSquads");
                CardViewManager.Instance.FlushAll();
                MapData.onTilesChanged -= OnTilesChanged;
                GestureMonitor.TapHandlers2D -= OnTap;

                // unsubscribe from updated game data (to flush tiles) and squad data (to track mobile squads)
                GameServer4X._onUpdateGameDefinitions -= OnGameDefinitionsUpdated;
                SquadState._onUpdateSquadStates -= OnSquadsUpdated;
                MapData.onUserTriggeredMapRequest -= OnUserTriggeredMapRequest;
                MapData.onMapResponse -= OnMapResponse;
                if (waitingForRegionResponse == true)
                {
                    GlobalSpinner.Instance.EndSpinner();
                    waitingForRegionResponse = false;
                }

                ArkMapState.MovementStateChanged -= RefreshArks;
                ArkMapState.DeploymentStateChanged -= OnDeploymentChanged;

                SquadMovementState.OnSquadMovementsUpdated -= OnSquadMovementsUpdated;
                SquadMovementState.OnIncomingAttacksUpdated -= OnIncomingAttacksUpdated;

                // remove any remaining squad icons
                for (int i = 0; i < mobileSquads.Count; i++)
                {
                    mobileSquads[i].DestroyMarchingLine();
                    Destroy(mobileSquads[i].gameObject);
                }
                mobileSquads.Clear();

                // Recorded so the next plain OnEnable returns the camera to this spot.
                LastKnownPosition = mapCamera.position;

                foreach (var view in arkViews)
                {
                    Destroy(view.Value.gameObject);
                }
                arkViews.Clear();
            }

            // revert back to default, set previous mode to current mode so we dont get toggle text shown
            prevTeleportMode = InTeleportMode;
            InTeleportMode = false;
            if (onTeleportModeChanged != null)
            {
                onTeleportModeChanged.Invoke(InTeleportMode);
            }

            // don't show overlays until we're opened again
            if (overlayHandler != null)
            {
                overlayHandler.ShowConditionalIdentifiers = false;
            }
        }

        /// <summary>
        /// Rebuilds the grid on a camera cell change or forced refresh outside bookmark preview,
        /// then handles occupation changes and queued overlay setup every frame, bookmark preview
        /// included.
        /// </summary>
        private void LateUpdate()
        {
            // update tiles within a visible grid area
            int x = 0;
            int y = 0;
            Grid.PositionToGridReference(mapCamera.transform, ref x, ref y);

            if (!bookmarkPreview)
            {
                if (x != currentGridX || y != currentGridY || forceRefreshGrid)
                {
                    // remove any tiles which are no longer visible
                    forceRefreshGrid = false;
                    currentGridX = x;
                    currentGridY = y;
                    // The position is recorded whenever the cell changes, so closing or reopening
                    // the view returns to the last rebuilt spot.
                    LastKnownPosition = mapCamera.position;

                    // we don't need to check specific squares, just grab the chunk of 3x3 squares we should be able to see
                    var regionToLookup = VisibleArea;
                    // Lookup uses the 3x3 chunk block around the camera cell, while RefreshRegion
                    // still clips to VisibleArea, so only cells in both get new views.
                    regionToLookup = Region.GridToChunk3x3(currentGridX, currentGridY);

                    // determine any preexisting tiles still visible for reuse
                    foreach (var item in visibleTiles)
                    {
                        var tileView = item.Value;
                        // Views are collected first because removing from visibleTiles while
                        // enumerating it throws InvalidOperationException.
                        if (tileView != null && !regionToLookup.Contains(tileView.Tile.X, tileView.Tile.Y))
                        {
                            _tempTilesToRemove.Add(tileView);
                        }
                    }

                    for (int i = 0; i < _tempTilesToRemove.Count; i++)
                    {
                        RemoveTile(_tempTilesToRemove[i]);
                    }
                    _tempTilesToRemove.Clear();

                    // Flag 0 is an ordinary request, unlike ReRequestVisibleArea's
                    // FlagForceRequest.
                    MapData.RequestCurrentMapView(0, currentGridX, currentGridY, InTeleportMode);

                    // fillOnly keeps the views still inside the block and creates only the missing
                    // ones.
                    RefreshRegion(regionToLookup, true);
                }
            }

            #region HandleBuildingUpdate

            if (TileOccupationDirty)
            {
                foreach (var item in visibleTiles)
                {
                    var tileView = item.Value;
                    if (tileView != null && (tileView.Tile.OccupationDirty))
                    {
                        UpdateTileOccupation(tileView);
                        if (tileView.Tile.CanBeCaptured)
                        {
                            UpdateLinkedLandOverlay(tileView);
                        }
                        tileView.Tile.OccupationDirty = false;
                    }
                }

                // Occupation highlights were just recreated, leaving queued renderers destroyed,
                // so the pulse is reapplied to the new ones.
                PulseLinkedMapTiles(currentlySelectedTile);
                TileOccupationDirty = false;
            }
            #endregion
            // Overlays are added after the grid rebuild, so tiles created this frame can be set up
            // in the same frame.
            UpdatePendingTileSetup();
        }
        #endregion

        #region Tile Creation
        /// <summary>
        /// Removes the entry keyed by Tile.Index and returns the view to the pool.
        /// </summary>
        private void RemoveTile(SimpleTileView tileView)
        {
            int x = tileView.Tile.Index;
            visibleTiles.Remove(x);
            DisposeOfTile(tileView);
        }

        private GameObject CreateHighlight()
        {
            var material = tileMaterialHighlight;
            // Height 0 makes a flat quad with no sides, lifted 0.0001 above its parent and drawn
            // at the highlight sort order.
            return CreateTileMeshInternal(Vector3.up * 0.0001f, 0, material, sortOrderHighlight, this.transform, null);
        }

        /// <summary>
        /// The label is parented to the tile to take the prefab's local offset, then moved to the
        /// tile's parent keeping its world pose, so it is not a child of the tile view.
        /// </summary>
        private void UpdateSelectedTileInfoLabel(Tile tileData, Transform parentTransform)
        {
            if (selectedTileInfoLabel == null)
            {
                return;
            }

            selectedTileInfoLabel.transform.SetParent(parentTransform);
            selectedTileInfoLabel.transform.localPosition = selectedTileInformation.transform.localPosition;
            selectedTileInfoLabel.transform.localRotation = Quaternion.identity;

            selectedTileInfoLabel.SetUp(tileData);

            selectedTileInfoLabel.transform.SetParent(parentTransform.parent, true);
        }

        /// <summary>
        /// Destroys the old highlight, then for an occupied tile whose state has a definition
        /// builds a tinted highlight with edges facing neighbours that are busy or occupied
        /// differently; an empty tile only refreshes its occupation state.
        /// </summary>
        private void UpdateTileOccupation(SimpleTileView tileView)
        {
            // remove occupied highlight
            if (tileView.Highlight)
            {
                Destroy(tileView.Highlight);
            }

            // create occupied highlight
            if (tileView.Tile.OccupiedBy != TileStates.Empty)
            {
                var tileColour = GameDefinitions.TileStates[tileView.Tile.OccupiedBy];
                if (tileColour != null)
                {
                    // The flag true is used for every highlight mesh; CreateTileHighlightMesh
                    // reads eight entries, so this list must hold at least eight.
                    var adjacentTiles = currentTileContainer.GetAdjacentTiles(tileView.Tile.X, tileView.Tile.Y, true);
                    var length = adjacentTiles.Length;
                    var lines = new bool[length];
                    for (int i = 0; i < length; i++)
                    {
                        var adjacentTile = adjacentTiles[i];
                        // A missing neighbour draws no edge, unlike the linked-land border, where
                        // a missing neighbour does draw one.
                        lines[i] = adjacentTile != null && (adjacentTile.Busy || adjacentTile.OccupiedBy != tileView.Tile.OccupiedBy);
                    }

                    // The offset is worked out from the tile's world height, and the new object is
                    // stored as the view's Highlight.
                    var highlight = tileView.Highlight = CreateTileMeshHighlight(Vector3.up * (0.0001f - tileView.transform.position.y),
                                                tileMaterialOccupied,
                                                sortOrderOccupied,
                                                tileView.transform,
                                                lines,
                                                tileColour.color);
                    highlight.name = tileView.Tile.OccupiedBy.ToString();
                }
            }
            else
            {
                tileView.Tile.RefreshOccupationState();
            }
        }

        /// <summary>
        /// Uses base hit points for building types that have them (monuments only when the owner is
        /// in the local player's alliance) and field HP otherwise, and adds a bar when the value is
        /// known and below its maximum.
        /// </summary>
        private bool AddHPBarIfAble(Tile tileData, Transform parentTransform)
        {
            bool overlayAdded = false;
            bool isMaxHPBase = Base.UseBaseHitPoints(tileData.BuildingType, tileData.BuildingSubType);

            if (tileData.BuildingType == Entities.Monument)
            {
                isMaxHPBase = AllianceData.IsAllianceMember(PlayerState.me.AllianceId, tileData.PlayerId) ?
                    isMaxHPBase : false;
            }

            // cache max field
            int maxFieldHP = GameDefinitions.GlobalSettingAsInt(GlobalSettings.InitialFieldHP);

            if (tileData.TileBase != null)
            {
                maxFieldHP += tileData.TileBase.fieldHPBoost;
            }

            // Values of -1 or less never show a bar. Example: InitialFieldHP 100 and fieldHPBoost
            // 20 give a maximum of 120, so FieldHP 90 shows a bar and 120 does not.
            bool requiresHPRepair = isMaxHPBase ? tileData.TileBase.baseHitPoints > -1 && tileData.TileBase.baseHitPoints < tileData.TileBase.maxBaseHitPoints :
                tileData.FieldHP > -1 && tileData.FieldHP < maxFieldHP;

            // Field HP bars need an owner; base-HP buildings show one even without a player ID.
            if ((!string.IsNullOrEmpty(tileData.PlayerId) || isMaxHPBase) && requiresHPRepair)
            {
                HPBarOverlay hpBarOverlay = (HPBarOverlay)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.HPBar);
                hpBarOverlay.SetUp(tileData);
                overlayAdded = true;
            }
            return overlayAdded;
        }


        /// <summary>
        /// A despawn timer needs base data and a positive end time; if the overlay manager returns
        /// nothing, no overlay is counted.
        /// </summary>
        private bool AddDespawnTimerIfAble(Tile tileData, Transform parentTransform)
        {
            bool overlayAdded = false;

            if (tileData.TileBase != null &&
                tileData.DespawnTimeEnd > 0)
            {
                ObjectiveDespawnTimer despawnTimer = (ObjectiveDespawnTimer)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.DespawnTimer);

                if (despawnTimer != null)
                {
                    despawnTimer.SetUp(tileData);
                    overlayAdded = true;
                }
            }
            return overlayAdded;
        }

        /// <summary>
        /// Only the local player's own tiles of an entrenchment-eligible building type get this
        /// overlay.
        /// </summary>
        private bool AddEntrenchEffectIfAble(Tile tileData, Transform parentTransform)
        {
            bool overlayAdded = false;
            bool validForEntrenchment = Base.IsValidForEntrenchment(tileData.BuildingType);

            if (tileData.PlayerId == PlayerState.me.PlayerId && // only for local player
                validForEntrenchment)
            {
                EntrenchmentOverlay entrenchmentOverlay = (EntrenchmentOverlay)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.Entrenchment);

                entrenchmentOverlay.SetUp(PlayerState.me, tileData);
                overlayAdded = true;
            }

            return overlayAdded;
        }

        /// <summary>
        /// Any owned tile whose building type allows it gets a subjugation overlay set up with the
        /// owning player.
        /// </summary>
        private bool AddSubjugationEffectIfAble(Tile tileData, Transform parentTransform)
        {
            bool overlayAdded = false;

            if (!string.IsNullOrEmpty(tileData.PlayerId) && Base.CanShowSubjugationEffect(tileData.BuildingType))
            {
                SubjugationOverlay subjugationOverlay = (SubjugationOverlay)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.Subjugation);

                subjugationOverlay.SetUp(PlayerState.GetPlayer(tileData.PlayerId));
                overlayAdded = true;
            }

            return overlayAdded;
        }

        /// <summary>
        /// Runs only in teleport mode and only for tiles whose view is still loaded; teleport-valid
        /// tiles get a white highlight with edges facing neighbours that are busy or not
        /// teleport-valid.
        /// </summary>
        private void AddValidTeleportEffectIfAble(Tile tileData, Transform parentTransform)
        {
            if (!InTeleportMode)
            {
                return;
            }

            int gridHash = MapData.GridToHash(tileData.X, tileData.Y);
            // A tile whose view is no longer in visibleTiles gets no teleport highlight.
            SimpleTileView tileViewInstance = GetTile(gridHash);
            if (tileViewInstance == null)
            {
                return;
            }

            if (tileData.CanTeleportTo)
            {
                var adjacentTiles = currentTileContainer.GetAdjacentTiles(tileData.X, tileData.Y, true);
                var length = adjacentTiles.Length;
                var lines = new bool[length];
                for (int i = 0; i < length; i++)
                {
                    var adjacentTile = adjacentTiles[i];
                    lines[i] = adjacentTile != null && (adjacentTile.Busy || !adjacentTile.CanTeleportTo);
                }

                // The new highlight replaces the view's Highlight reference.
                tileViewInstance.Highlight = CreateTileMeshHighlight(Vector3.up * (0.0001f - tileViewInstance.transform.position.y),
                                                                       tileValidTeleportMaterial,
                                                                       sortOderTeleportValid,
                                                                       tileViewInstance.transform,
                                                                       lines,
                                                                       Color.white);

                tileViewInstance.Highlight.name = "valid teleport highlight";
            }
        }


        /// <summary>
        /// Spawns the teleport effect prefab as content under the given transform, or returns null
        /// when no prefab is set.
        /// </summary>
        private GameObject AddTeleportPfx(Tile tileData, Transform parentTransform)
        {
            if (teleportPfx == null)
            {
                return null;
            }

            var tileContent = AddTileContent(teleportPfx, parentTransform);
            return tileContent;
        }

        private bool AddProtectedIconIfAble(Tile tileData, Transform parentTransform)
        {
            bool overlayAdded = false;
            if (tileData.IsProtected)
            {
                MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.Protection);
                overlayAdded = true;
            }
            return overlayAdded;
        }

        /// <summary>
        /// Kinds of countdown that MapEventTimer.SetUp can show.
        /// </summary>
        public enum TileTimer
        {
            Teleport,
            Capture,
            Build,
            Demolish,
            Release,
            Ark
        }

        /// <summary>
        /// Only the local player's tile or base gets a timer, and the first match wins: capture,
        /// then build or demolish, then a preparing ark, then teleport, then release.
        /// </summary>
        private bool AddTimerIfAble(Tile tileData, Transform parentTransform)
        {
            var isLocalPlayersTile = tileData.PlayerId == PlayerState.me.PlayerId;
            var isLocalPlayersBase = tileData.TileBase != null && tileData.TileBase.playerId == PlayerState.me.PlayerId;

            if (isLocalPlayersTile == false && isLocalPlayersBase == false)
            {
                return false;
            }

            var timerType = TileTimer.Teleport;
            System.DateTime endTime = TimeUtils.Epoch;
            bool addTimer = false;

            if (tileData.BuildingType != Entities.None)
            {
                BaseTileData tileBase = tileData.TileBase;

                var baseCaptureTask = PlayerState.me.GetBaseCaptureTask(tileBase.baseId);
                // A capture timer needs a capture task with a positive end time for this base, but
                // its end time comes from the tile's CaptureTimeEnd.
                if (baseCaptureTask != null && baseCaptureTask.endTime > 0)
                {
                    if (isLocalPlayersTile || isLocalPlayersBase)
                    {
                        addTimer = true;
                        timerType = TileTimer.Capture;
                        endTime = tileData.CaptureTimeEnd.FromUnixTime();
                    }
                }
                else if (tileData.BuildingTimeEnd > 0)
                {
                    addTimer = true;
                    timerType = tileData.IsDemolishingBuilding ? TileTimer.Demolish : TileTimer.Build;
                    endTime = tileData.BuildingTimeEnd.FromUnixTime();
                }
                else if (tileData.BuildingType == Entities.Ark)
                {
                    var basePositions = MonoSingleton<BaseState>.Instance.GetBase(tileBase.baseId);
                    if (basePositions != null)
                    {
                        if (basePositions.ArkState == ArkStates.Preparing && basePositions.Task != null)
                        {
                            addTimer = true;
                            timerType = TileTimer.Ark;
                            endTime = basePositions.Task.endTime.FromUnixTime();
                        }
                    }
                }
            }

            // Teleport and release timers only apply when no building timer was chosen.
            if (tileData.TeleportingFrom || tileData.TeleportingTo)
            {
                if (addTimer == false)
                {
                    addTimer = true;
                    timerType = TileTimer.Teleport;
                    endTime = tileData.TeleportTimeEnd.FromUnixTime();
                }
            }

            if (tileData.IsBeingReleased && addTimer == false)
            {
                addTimer = true;
                timerType = TileTimer.Release;
                endTime = tileData.ReleaseTimeEnd.FromUnixTime();
            }

            if (addTimer)
            {
                MapEventTimer mapTimer = (MapEventTimer)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.MapEventTimer);

                mapTimer.SetUp(timerType, endTime);
            }

            return addTimer;
        }

        /// <summary>
        /// A name plate is added for building types that show either a land owner plate or an
        /// objective plate.
        /// </summary>
        public bool AddNamePlateIfAble(Tile tileData, Transform parentTransform)
        {
            var overlayAdded = false;
            var showLandOwner = Base.ShowLandOwnerNamePlates(tileData.BuildingType);
            var showNamePlate = Base.ShowObjectiveNamePlates(tileData.BuildingType);

            if (showLandOwner || showNamePlate)
            {
                NamePlateOverlay namePlateOverlay = (NamePlateOverlay)MonoSingleton<TileOverlayManager>.Instance.AddOverlayToTile(
                    parentTransform,
                    tileData.Index,
                    TileOverlay.TileOverlayType.NamePlate);
                namePlateOverlay.SetUp(tileData);
                overlayAdded = true;
            }

            return overlayAdded;
        }

        /// <summary>
        /// Spawns off-screen at (-1000, -1000, -1000), then parents it, copies the prefab's local
        /// position and clears local rotation, so it shows up at the prefab's offset from the tile.
        /// </summary>
        private GameObject AddTileContent(GameObject prefab, Transform parentTransform)
        {
            GameObject tileContentInstance = Instantiate(prefab, new Vector3(-1000, -1000, -1000), Quaternion.identity) as GameObject;
            tileContentInstance.name = prefab.name;
            tileContentInstance.transform.SetParent(parentTransform);
            tileContentInstance.transform.localPosition = prefab.transform.localPosition;
            tileContentInstance.transform.localRotation = Quaternion.identity;
            return tileContentInstance;
        }

        /// <summary>
        /// Takes a pooled view placed at the cell position plus tileOffset with the camera's
        /// rotation, then spawns content and extras; an exception during that setup is logged and
        /// the view is still returned with its data.
        /// </summary>
        private SimpleTileView CreateTile(int x, int y, Tile tileData)
        {
            if (tileData == null)
            {
                return null;
            }

            Vector3 tilePosition = Grid.GridReferenceToPosition(x, y) + tileOffset;
            var pooledTile = TilePool.Instance.GetSimpleTileView(transform, tilePosition, mapCamera.transform.rotation);
            pooledTile.name = string.Format("Tile View [{0},{1}]", x, y);

            try
            {
                GameObject tileContentInstance = Tile.SpawnTile(tileData, pooledTile.transform);
                if (tileContentInstance == null)
                {
                    // Without spawned content, extras are attached to the tile view itself.
                    tileContentInstance = pooledTile.gameObject;
                }

                if (tileData.TeleportingFrom || tileData.TeleportingTo)
                {
                    AddTeleportPfx(tileData, tileContentInstance.transform);
                }

                if (Base.CanShowUnlinkedLandBorder(tileData.BuildingType))
                {
                    // Four true edges draw a full border around the building.
                    var linkedLandOverlay = LinkedLandOverlay.CreateMesh(pooledTile.transform,
                                            new bool[] { true, true, true, true },
                                            virtualTargetLandMaterial,
                                            sortOrderBuildingBorder,
                                            virtualObjectiveMarchColour,
                                            linkedLandLineThickness,
                                            linkedLandTextureTiling);
                }

                if (tileData.BuildingType == Entities.DarkShrine
                    && tileData.BuildingSubType == GameDefinitions.BaseSubTypeValues[BaseSubTypes.DarkShrineOccupied])
                {
                    DarkShrineHoldView darkShrineHoldView = tileContentInstance.GetComponentInChildren<DarkShrineHoldView>();
                    if (darkShrineHoldView != null)
                    {
                        // An occupied dark shrine shows its holder from the base's player ID.
                        darkShrineHoldView.SetHolder(tileData.TileBase.playerId);
                    }
                }

                // Bookmark previews add only the HP bar and name plate, straight away and onto the
                // content object; the live map queues the view for full overlay setup.
                if (bookmarkPreview)
                {
                    AddHPBarIfAble(tileData, tileContentInstance.transform);
                    AddNamePlateIfAble(tileData, tileContentInstance.transform);
                }
                else
                {
                    ArkMovementView arkView = tileContentInstance.GetComponentInChildren<ArkMovementView>();
                    if (arkView != null)
                    {
                        arkView.Item = new ArkMapMovement(tileData.PlayerId, tileData.BuildingLevel, tileData.AlternateVersion);
                    }

                    // queue the tile for overlay setup
                    if (!pendingOverlaySetup.Contains(pooledTile))
                    {
                        pendingOverlaySetup.Enqueue(pooledTile);
                    }
                }
            }
            catch (Exception exc)
            {
                HLOutput.LogError(string.Format("Exception occured creating tile {0} - {1}", pooledTile.name, exc.Message));
            }

            // The view's Tile is built from the container data; RefreshRegion later compares it
            // with the container using Tile.AreTilesDifferent.
            pooledTile.Tile = new Tile(tileData);

            PostTileCreationActions(pooledTile);
            return pooledTile;
        }

        /// <summary>
        /// Sets up tiles until the per-frame limit of tiles that gained overlays is reached.
        /// Example with limit 1 and queue A (no overlays), B (overlays), C: A and B are handled, B
        /// reaches the limit, and C waits for the next frame.
        /// </summary>
        private void UpdatePendingTileSetup()
        {
            if (pendingOverlaySetup.Count == 0)
            {
                return;
            }

            // higher end devices set up more overlays in a single frame
            int overlaysAdded = 0;
            int overlaysLimit = FeatureSupport.IsFeatureSupported(FeatureSupport.FeatureType.HighEndMapView) ? MaxOverlaysSetupPerFrame_HighEnd : MaxOverlaysSetupPerFrame_Normal;

            while (pendingOverlaySetup.Count > 0)
            {
                var pooledTile = pendingOverlaySetup.Dequeue();
                // Views destroyed while queued compare equal to null and are skipped.
                if (pooledTile != null)
                {
                    Tile tileData = pooledTile.Tile;

                    bool overlayAdded = false;
                    overlayAdded |= AddHPBarIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddDespawnTimerIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddProtectedIconIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddTimerIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddNamePlateIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddEntrenchEffectIfAble(tileData, pooledTile.transform);
                    overlayAdded |= AddSubjugationEffectIfAble(tileData, pooledTile.transform);
                    // A tile with tracked manoeuvres also counts, so UpdateOverlaysForTile runs
                    // for its manoeuvre timers.
                    overlayAdded |= MonoSingleton<TileOverlayManager>.Instance.TileHasTrackedManoeuvres(tileData.Index);

                    if (overlayAdded)
                    {
                        // set them up after the gameobjects are positioned to the correct location on the map
                        MonoSingleton<TileOverlayManager>.Instance.UpdateOverlaysForTile(
                            pooledTile.transform,
                            tileData.Index);

                        overlaysAdded += 1;

                        if (overlaysAdded >= overlaysLimit)
                        {
                            break;
                        }
                    }

                    AddValidTeleportEffectIfAble(tileData, pooledTile.transform);
                }
            }
        }
        #endregion

        #region Deployment
        /// <summary>
        /// Picks the colour from the tile state, or the virtual objective colour where that
        /// applies.
        /// </summary>
        private GameObject CreateDeploymentLine(Vector2 startPos, Vector2 destination, Transform parentTransform, TileStates state)
        {
            return CreateDeploymentLine(startPos,
                destination,
                parentTransform,
                ColourFromTileState(destination, state));
        }

        /// <summary>
        /// Ark lines can be faded; a null parent puts the line under MapView.
        /// </summary>
        private GameObject CreateDeploymentLine(Vector2 startPos, Vector2 destination, Transform parentTransform,
            Color colour, bool isArk = false, bool faded = false, bool isAlliance = false)
        {
            var lineView = ObjectUtils.SpawnPrefab<DeploymentLine>(deploymentLine, parentTransform ?? transform);
            lineView.Init(startPos, destination, colour, isArk, isAlliance);
            if (isArk)
            {
                lineView.SetFaded(faded);
            }
            return lineView.gameObject;
        }

        /// <summary>
        /// Looks at the building on the destination tile: own or allied movements toward a virtual
        /// objective use virtualObjectiveMarchColour, and anything else uses the state's defined
        /// colour, e.g. Mine gets the special colour and Enemy does not.
        /// </summary>
        private Color ColourFromTileState(Vector2 destination, TileStates state)
        {
            // if we're headed to a virtual objective, we want a diff colour for our marching lines

            var noBuilding = MapData.MainTileContainer.GetTile((int)destination.x, (int)destination.y);
            var buildingType = Entities.None;
            if (noBuilding != null)
            {
                buildingType = noBuilding.BuildingType;
            }

            if (Base.IsVirtualObjective(buildingType))
            {
                if (state == TileStates.Mine ||
                    state == TileStates.FreeAllyWhenVassal ||
                    state == TileStates.AlliedPlayerMatch ||
                    state == TileStates.AlliedPlayerNoMatch)
                {
                    return virtualObjectiveMarchColour;

                }
            }

            return GameDefinitions.TileStates[state].color;
        }
        #endregion

        #region Mesh Creation
        /// <summary>
        /// Top face as two triangles, 0-1-2 and 0-2-3.
        /// </summary>
        private static int[] QuadTriangleIndices = new int[] { 0, 1, 2, 0, 2, 3 };
        /// <summary>
        /// The top face plus four side faces; each side joins top corners i and i+1 with the bottom
        /// corners i+4 and i+5.
        /// </summary>
        private static int[] QuadTriangleIndicesWithSides = new int[]
        {
            0, 1, 2, 0, 2, 3,
            4, 1, 0, 4, 5, 1,
            5, 2, 1, 5, 6, 2,
            6, 3, 2, 6, 7, 3,
            7, 0, 3, 7, 4, 0,
        };

        /// <summary>
        /// Offsets into the four quadrants of the texture; (int)terrain % 4 picks one, e.g. terrain
        /// 5 uses index 1, at (0.5, 0).
        /// </summary>
        private static Vector2[] terrainUVs = new Vector2[]
        {
            new Vector2(0.5f, 0.5f),
            new Vector2(0.5f, 0),
            new Vector2(0, 0.5f),
            new Vector2(0, 0),
        };

        /// <summary>
        /// Builds a square tile mesh, with sides when height is above zero, whose UVs fall in one
        /// quadrant of the texture picked by the tile's terrain.
        /// </summary>
        private GameObject CreateTileMeshInternal(Vector3 tilePosition, float height, Material material, int sortOrder,
            Transform parentTransform, Color[] colors, Tile tileData = null)
        {
            bool drawSides = height > 0;

            int terrainIndex = tileData != null ? (int)tileData.Terrain % terrainUVs.Length : 0;

            var meshObj = new GameObject(material.name);
            meshObj.transform.parent = parentTransform ?? transform;
            meshObj.transform.localPosition = tilePosition;

            int numCorners = 4;
            float angleBit = 360f / numCorners * Mathf.Deg2Rad;
            Vector3[] vertices = new Vector3[drawSides ? numCorners * 2 : numCorners];
            for (int i = 0; i < numCorners; ++i)
            {
                float angle = angleBit * i;
                const float shapeHalfExtent = 2.56f;
                angle += Mathf.PI / 4;
                // Corners sit at 45°, 135°, 225° and 315°, so with half extent 2.56 each lies at
                // about (±1.81, ±1.81), which gives an axis-aligned square about 3.62 units wide.
                vertices[i] = new Vector3(shapeHalfExtent * Mathf.Sin(angle), 0, shapeHalfExtent * Mathf.Cos(angle));
                if (drawSides)
                {
                    // The bottom ring sits height below the top corners and is only used by the
                    // side triangles.
                    vertices[i + numCorners] = new Vector3(shapeHalfExtent * Mathf.Sin(angle), -height, shapeHalfExtent * Mathf.Cos(angle));
                }
            }

            Vector2[] uvs = new Vector2[drawSides ? numCorners * 2 : numCorners];
            Vector2 colourUVMaxOffset = new Vector2(1.35f, 1.35f);
            for (int i = 0; i < numCorners; ++i)
            {
                float angle = angleBit * (i + 0.5f);
                // stretch the UV coords to fit the rect
                uvs[i] = new Vector2((Mathf.Sin(angle)) * 0.5f * colourUVMaxOffset.x + 0.5f, Mathf.Cos(angle) * 0.5f * colourUVMaxOffset.y + 0.5f);
                // Halving and adding the terrain offset puts the UVs inside one quadrant, e.g.
                // index 3 gives roughly 0.01..0.49 in both axes.
                uvs[i] = (uvs[i] * 0.5f) + terrainUVs[terrainIndex];
                if (drawSides)
                {
                    uvs[i + numCorners] = uvs[i];
                }
            }

            var mesh = new Mesh();
            mesh.vertices = vertices;
            mesh.triangles = drawSides ? QuadTriangleIndicesWithSides : QuadTriangleIndices;

            if (colors != null)
            {
                mesh.colors = colors;
            }

            mesh.uv = uvs;
            meshObj.AddMeshFilterAndRenderer(mesh, material, sortOrder);

            return meshObj;
        }

        /// <summary>
        /// Wraps CreateTileHighlightMesh in a new object at the given local position; a null parent
        /// puts it under MapView.
        /// </summary>
        private GameObject CreateTileMeshHighlight(Vector3 tilePosition, Material material, int sortOrder,
           Transform parentTransform, bool[] adjacentEdges, Color tileColor)
        {
            var meshObj = new GameObject(material.name);
            meshObj.transform.parent = parentTransform ?? transform;
            meshObj.transform.localPosition = tilePosition;

            Mesh hexMesh = CreateTileHighlightMesh(adjacentEdges, tileColor);
            meshObj.AddMeshFilterAndRenderer(hexMesh, material, sortOrder);

            return meshObj;
        }

        /// <summary>
        /// Builds a nine-vertex fan: even indices are corners, odd indices are edge midpoints and
        /// index 8 is the centre, which has alpha 0, so each bordered edge fades toward the middle.
        /// adjacentEdges must hold at least eight flags.
        /// </summary>
        private Mesh CreateTileHighlightMesh(bool[] adjacentEdges, Color tileColor)
        {
            const int numCorners = 4;
            float angleBit = 360f / numCorners * Mathf.Deg2Rad;

            Vector3[] vertices = new Vector3[numCorners * 2 + 1];
            for (int i = 0; i < numCorners; ++i)
            {
                float angle = angleBit * i;
                const float shapeHalfExtent = 2.56f;
                angle += Mathf.PI / 4;
                // Corners take the even slots so the midpoints can sit between them.
                vertices[i * 2] = new Vector3(shapeHalfExtent * Mathf.Sin(angle), 0, shapeHalfExtent * Mathf.Cos(angle));
            }
            vertices[numCorners * 2] = Vector3.zero;

            Vector2[] uvs = new Vector2[numCorners * 2 + 1];
            Vector2 colourUVMaxOffset = new Vector2(1.35f, 1.35f);
            for (int i = 0; i < numCorners; ++i)
            {
                float angle = angleBit * (i + 0.5f);
                // stretch the UV coords to fit the rect
                uvs[i * 2] = new Vector2((Mathf.Sin(angle)) * 0.5f * colourUVMaxOffset.x + 0.5f, Mathf.Cos(angle) * 0.5f * colourUVMaxOffset.y + 0.5f);
            }

            // The centre UV starts at 0.5 and is halved to 0.25 by the next loop.
            uvs[numCorners * 2] = Vector2.one * 0.5f;

            for (int i = 0; i < uvs.Length; i++)
            {
                uvs[i] = uvs[i] * 0.5f;
            }

            // midpoints
            for (int i = 0; i < numCorners; ++i)
            {
                int a = i * 2;
                int b = ((i + 1) % numCorners) * 2;
                int index = i * 2 + 1;

                // Midpoints are computed after the UVs are halved, so their UVs already match the
                // scaled corners.
                vertices[index] = (vertices[a] + vertices[b]) * 0.5f;
                uvs[index] = (uvs[a] + uvs[b]) * 0.5f;
            }

            // colours
            Color[] colors = new Color[numCorners * 2 + 1];
            for (int i = 0; i < numCorners; ++i)
            {
                colors[i * 2] = tileColor;
                colors[i * 2 + 1] = tileColor;

                // Corner i*2 is opaque if any of flags i*2, i*2+1 or i*2+2 (wrapping at 8) is set,
                // and midpoint i*2+1 is opaque only if flag i*2+2 is set; e.g. only flag 2 set
                // makes corner 0, midpoint 1 and corner 2 opaque.
                bool antiClockWise = adjacentEdges[i * 2];
                bool midpoint = adjacentEdges[(i * 2 + 1) % (numCorners * 2)];
                bool clockWise = adjacentEdges[(i * 2 + 2) % (numCorners * 2)];
                colors[i * 2].a = (antiClockWise || clockWise || midpoint) ? 1 : 0;
                colors[i * 2 + 1].a = (clockWise) ? 1 : 0;
            }

            colors[numCorners * 2] = tileColor;
            colors[numCorners * 2].a = 0;

            // triangle indices
            int[] tris = new int[6 * numCorners]; // run through middles
            // Eight triangles, each joining perimeter vertex i, the next one (wrapping from 7 back
            // to 0) and the centre.
            for (int i = 0; i < numCorners * 2; ++i)
            {
                tris[i * 3] = i;
                tris[i * 3 + 1] = (i + 1) % (numCorners * 2);
                tris[i * 3 + 2] = numCorners * 2;
            }

            var mesh = new Mesh();
            mesh.vertices = vertices;
            mesh.uv = uvs;
            mesh.colors = colors;
            mesh.triangles = tris;

            return mesh;
        }
        #endregion

        #region Squads
        /// <summary>
        /// Does nothing until nextSquadUpdate is reached, then removes returned squads, destroys
        /// expired movement views and sets nextSquadUpdate to the earliest remaining end time, or
        /// leaves it at long.MaxValue until a handler resets it.
        /// </summary>
        private void UpdateSquads()
        {
            if (ServerTime.CurrentTimeMS < nextSquadUpdate)
            {
                return;
            }

            nextSquadUpdate = long.MaxValue;
            for (int i = 0; i < mobileSquads.Count; i++)
            {
                var view = mobileSquads[i];
                // A returning squad that has reached its destination is marked arrived and its
                // icon removed.
                if (view.ReachedDestination.Value == true && view.Item.State == SquadStates.Returning)
                {
                    view.Item.ForceReachedDestination();
                    RemoveMobileSquad(view.Item.SquadId);
                    // RemoveMobileSquad drops the entry from mobileSquads, so the index steps back
                    // to visit the item that moved into this slot.
                    i--;
                }
                else if (view.Item.CurrentTask != null && view.Item.CurrentTask.endTime < nextSquadUpdate)
                {
                    nextSquadUpdate = view.Item.CurrentTask.endTime;
                }
            }

            _tempMovementToRemove.Clear();
            // Expired views are collected and removed after enumeration, since squadMovements
            // cannot change while it is being enumerated.
            using (var enumerator = squadMovements.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var view = enumerator.Current.Value;
                    var endTime = view.Item.EndTime.ToUnixTime();
                    if (endTime < ServerTime.CurrentTimeMS)
                    {
                        _tempMovementToRemove.Add(view);
                    }
                    else if (endTime < nextSquadUpdate)
                    {
                        nextSquadUpdate = endTime;
                    }
                }
            }

            for (int i = 0; i < _tempMovementToRemove.Count; i++)
            {
                var view = _tempMovementToRemove[i];
                Destroy(view.gameObject);
                squadMovements.Remove(view.Item.ID);
            }
        }

        /// <summary>
        /// Refreshes an icon already shown for the squad, or spawns a new icon with a marching line
        /// and a tracked manoeuvre.
        /// </summary>
        private void AddMobileSquad(Squad squadRef, bool isFriendly = true)
        {
            // first check if already tracking this
            bool existingSquad = false;
            for (int i = 0; i < mobileSquads.Count; i++)
            {
                if (mobileSquads[i].Item.SquadId == squadRef.SquadId)
                {
                    // existing squad, force update squad
                    mobileSquads[i].Item = squadRef;
                    mobileSquads[i].Refresh();
                    existingSquad = true;
                    // A returning squad's line is redrawn from its current location to its
                    // destination.
                    if (mobileSquads[i].Item.State == SquadStates.Returning)
                    {
                        mobileSquads[i].DestroyMarchingLine();
                        mobileSquads[i].MarchingLine = CreateDeploymentLine(new Vector2(mobileSquads[i].Location.Value.x, mobileSquads[i].Location.Value.y),
                            new Vector2(mobileSquads[i].Destination.Value.x, mobileSquads[i].Destination.Value.y),
                            transform,
                            isFriendly ? TileStates.AlliedPlayerMatch : TileStates.Enemy);
                    }

                    // Re-tracking uses the view's own task.
                    var task = mobileSquads[i].Task.Value;
                    MonoSingleton<TileOverlayManager>.Instance.TrackManoeuvre(
                        ManoeuvreTimer.TileManoeuvreType.LocalPlayerSquad,
                        mobileSquads[i].Item.SquadId,
                        task,
                        isFriendly: true);
                    break;
                }
            }

            // no existing on map, display it
            if (existingSquad == false)
            {
                // Without an icon prefab the squad is not shown.
                if (mobileSquadIcon == null)
                {
                    return;
                }
                GameObject mobileSquadInstance = Instantiate(mobileSquadIcon) as GameObject;
                mobileSquadInstance.name = mobileSquadIcon.name;
                mobileSquadInstance.transform.SetParent(transform);
                mobileSquadInstance.transform.localPosition = Vector3.zero;
                // Icons use the camera's rotation, the same as tile views.
                mobileSquadInstance.transform.rotation = mapCamera.transform.rotation;

                var mobileSquadView = mobileSquadInstance.GetComponent<MobileSquadView>();
                var canvas = mobileSquadView.GetComponent<Canvas>();
                mobileSquadView.Item = squadRef;
                mobileSquads.Add(mobileSquadView);

                CardViewManager.Instance.FlushAll();

                MonoSingleton<TileOverlayManager>.Instance.TrackManoeuvre(
                    ManoeuvreTimer.TileManoeuvreType.LocalPlayerSquad,
                    squadRef.SquadId,
                    squadRef.CurrentTask,
                    isFriendly: true);

                // create the marching line
                mobileSquadView.MarchingLine = CreateDeploymentLine(new Vector2(squadRef.CurrentTask.startLocation.x, squadRef.CurrentTask.startLocation.y),
                    new Vector2(squadRef.CurrentTask.endLocation.x, squadRef.CurrentTask.endLocation.y),
                    transform,
                    isFriendly ? TileStates.AlliedPlayerMatch : TileStates.Enemy);

                // increment priority
                int sortingOrder = canvas.sortingOrder;
                for (int i = 0; i < mobileSquads.Count; ++i)
                {
                    var otherView = mobileSquads[i];
                    if (mobileSquadView == otherView)
                    {
                        continue;
                    }

                    var otherCanvas = otherView.GetComponent<Canvas>();
                    var otherOrder = otherCanvas.sortingOrder;
                    if (sortingOrder == otherOrder)
                    {
                        sortingOrder = otherOrder + 1;
                    }
                }
                canvas.sortingOrder = sortingOrder;
            }
        }

        /// <summary>
        /// Destroys the icon and marching line of each entry matching the ID.
        /// </summary>
        private void RemoveMobileSquad(string squadId)
        {
            for (int i = 0; i < mobileSquads.Count; i++)
            {
                if (mobileSquads[i].Item.SquadId == squadId)
                {
                    mobileSquads[i].DestroyMarchingLine();
                    Destroy(mobileSquads[i].gameObject);
                    mobileSquads.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Removes every icon and its marching line.
        /// </summary>
        private void RemoveAllMobileSquads()
        {
            for (int i = 0; i < mobileSquads.Count; i++)
            {
                mobileSquads[i].DestroyMarchingLine();
                Destroy(mobileSquads[i].gameObject);
            }
            mobileSquads.Clear();
        }

        /// <summary>
        /// Destroying each view also removes the line parented to it.
        /// </summary>
        private void RemoveAllSquadMovement()
        {
            using (var enumerator = squadMovements.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var view = enumerator.Current.Value;
                    Destroy(view.gameObject);
                }
            }
            squadMovements.Clear();
        }

        #endregion

        #region Bookmarks
        /// <summary>
        /// End bookmark preview (and return to regular map view mode)
        /// </summary>
        public void ClearBookmarkPreview()
        {
            // Flushing sets the sentinel cell, so the next LateUpdate rebuilds the live map now
            // that bookmarkPreview is false.
            if (bookmarkPreview)
            {
                FlushTiles();
                bookmarkPreview = false;
                bookmarkMapRegion = null;
            }
        }

        /// <summary>
        /// Runs once per bookmark: flushes views, loads the packed and full tiles into the bookmark
        /// container, creates a view for each interior cell and removes the ark lines.
        /// </summary>
        void RefreshBookmarkRegion()
        {
            currentTileContainer = bookmarkTileContainer;

            if (!bookmarkDataGenerated)
            {
                FlushTiles();
                bookmarkTileContainer.Clear();

                SimpleTileView tileView;
                for (int i = 0; i < bookmarkMapRegion.packedTiles.Count; i++)
                {
                    int tileData = bookmarkMapRegion.packedTiles[i];
                    // Packed values are passed through as uint along with the region.
                    bookmarkTileContainer.AddPackedTile((uint)tileData, bookmarkMapRegion);
                }

                for (int i = 0; i < bookmarkMapRegion.fullTiles.Count; i++)
                {
                    TileData tileData = bookmarkMapRegion.fullTiles[i];
                    bookmarkTileContainer.AddTile(tileData, bookmarkMapRegion);
                }

                // The region's outer ring of cells gets no views, e.g. x 0..10 creates views for
                // 1..9 only.
                for (int x = bookmarkMapRegion.xMin + 1; x <= bookmarkMapRegion.xMax - 1; x++)
                {
                    for (int y = bookmarkMapRegion.yMin + 1; y <= bookmarkMapRegion.yMax - 1; y++)
                    {
                        var index = MapData.GridToHash(x, y);

                        Tile noBuilding = currentTileContainer.GetTile(x, y);

                        if (noBuilding != null)
                        {
                            tileView = CreateTile(x, y, noBuilding);
                            visibleTiles[index] = tileView;
                        }
                    }
                }

                bookmarkDataGenerated = true;

                foreach (var line in arkDeployments)
                {
                    Destroy(line.Value);
                }
                arkDeployments.Clear();
            }
        }

        /// <summary>
        /// If the map page is already open, moves the camera and sets teleport mode directly;
        /// otherwise opens the map page with these values as parameters, which OnEnable applies.
        /// selectTile only takes effect through the page path.
        /// </summary>
        public static void ViewCoordinates(Vector2 coordinates, bool selectTile = false, bool roundToInt = true, bool teleportMode = false)
        {
            MapView mapViewRef = ObjectReferences.FindReference<MapView>("Map View");

            if (MenuSystem.Instance.CurrentlyOpenPage == GuiPageIdentifier.s_menu_main_map)
            {
                mapViewRef.ClearBookmarkPreview();
                mapViewRef.MoveCameraToGridSpace(coordinates, roundToInt);

                // show teleport, use default data
                MapView.Instance.prevTeleportMode = MapView.Instance.InTeleportMode;
                MapView.Instance.InTeleportMode = teleportMode;
                if (MapView.onTeleportModeChanged != null)
                {
                    MapView.onTeleportModeChanged.Invoke(teleportMode);
                }

                if (teleportMode)
                {
                    mapViewRef.ToggleCapturableTileView(MapView.Instance.showLinkedLand);
                    mapViewRef.mapCamera.ForceToFullZoom();
                    mapViewRef.ReRequestVisibleArea();
                }
            }
            else
            {
                MapViewPageParameters mapParamData = new MapViewPageParameters(coordinates, selectTile, roundToInt, teleportMode);

                MenuSystem.Instance.MoveToPage(new GuiPageData(GuiPageIdentifier.s_menu_main_map, mapParamData));
            }
        }

        /// <summary>
        /// Passes the bounds, zoom curve and lock flag to the map camera when one is set.
        /// </summary>
        public void ConstrainCamera(BoxCollider boxCollider, AnimationCurve zoomCurve, bool lockCameraInPlace)
        {
            if (mapCamera != null)
            {
                mapCamera.ConstrainMovement(boxCollider, zoomCurve, lockCameraInPlace);
            }
        }

        /// <summary>
        /// Converts the recorded world position to a grid cell using its x and z; null when no
        /// position has been recorded.
        /// </summary>
        public Vector2? LastKnownLocation
        {
            get
            {
                var lastKnownPosition = MonoSingleton<MapView>.Instance.LastKnownPosition;
                if (lastKnownPosition != null)
                {
                    int x = int.MinValue;
                    int y = int.MinValue;
                    Grid.PositionToGridReference(lastKnownPosition.Value.x, lastKnownPosition.Value.z, ref x, ref y);

                    return new Vector2(x, y);
                }
                return null;
            }
        }

        /// <summary>
        /// Only acts while teleport mode is on: clears it, notifies listeners, restores the
        /// capturable view and re-requests the area without the teleport flag.
        /// </summary>
        public void CancelTeleportMode()
        {
            if (InTeleportMode)
            {
                prevTeleportMode = InTeleportMode;
                InTeleportMode = false;
                if (onTeleportModeChanged != null)
                {
                    onTeleportModeChanged.Invoke(InTeleportMode);
                }

                ToggleCapturableTileView(showLinkedLand);
                ReRequestVisibleArea();
            }
        }
        #endregion
    }
}
