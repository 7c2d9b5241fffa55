/*
 * Manages one city plot by swapping in a tile prefab that matches a building's type and level,
 * then layering lock, construction, level-display, waiting-timer and placement-effect objects
 * around it as the building's state changes. SetBuilding is the main entry point: it derives a
 * State from the building's current upgrade or lock flag, installs or replaces the validator
 * through AddValidator, and adds or removes overlays, keeping the applied state so the next call
 * can detect finished construction. Lock and level widgets spawn later through
 * CityDelayedPopulationManager, guarded by pending flags and a request counter whose condition
 * callbacks turn false once a request is cancelled or superseded. Widgets parent to the last
 * CityBuildingUIRootNode under the plot, looked up again whenever the validator or construction
 * object changes. Start sets bounds and caches the validator and UI root before the first level
 * widget can be queued.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using MileRa;
using Lorsalio.Utils;
using Bounds = UnityEngine.Bounds;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Lorsalio.Websocket;
using Entity = MileRa.Entity;

public class CityTile : MonoBehaviour
{
    /// <summary>
    /// None means unset, or no override when passed to SetBuilding; Building, Upgrading and
    /// Removing all count as construction in progress.
    /// </summary>
    public enum State
    {
        None,
        Locked,
        Idle,
        Building,
        Upgrading,
        Removing
    }

    [SerializeField]
    private GameObject m_plotObject;

    [SerializeField]
    private ParticleSystem m_placeEffectAsset;

    [SerializeField]
    private CityBuildLock m_lockAsset;

    [SerializeField]
    private RectTransform m_constructionAsset;

    [SerializeField]
    private BuildingSimpleView m_levelAsset;

    /// <summary>
    /// Hashed with CRCUtils in AddTimer to load the waiting-timer prefab from the bundle registry.
    /// </summary>
    [SerializeField]
    private string m_serverWaitingAssetName = string.Empty;

    [SerializeField]
    private EntityPlacementTypes m_placement = EntityPlacementTypes.Inner;

    [SerializeField]
    [HashEnum(typeof(MileRa.CityTiles))]
    private MileRa.CityTiles location = MileRa.CityTiles.ExternalA;

    [SerializeField]
    private GraphicRaycaster m_graphicRaycaster;

    /// <summary>
    /// Set once in Start from the tile's local position and rect size, with the rect height mapped
    /// onto z and zero extent on y.
    /// </summary>
    public Bounds bounds { get; private set; }

    /// <summary>
    /// Instantiated tile prefab for the current building; null until Start finds one under the plot
    /// or AddValidator spawns one, and set back to null by Clear.
    /// </summary>
    BuildingTileValidator m_tileValidator = null;

    public EntityPlacementTypes Placement { get { return m_placement; } }
    public MileRa.CityTiles Location { get { return location; } }

    /// <summary>
    /// Null whenever there is no validator; the Unity bool check also treats a destroyed validator
    /// as absent.
    /// </summary>
    public MileRa.Entity Building { get { return m_tileValidator ? m_tileValidator.Building : null; } }
    public GameObject LevelObject { get { return m_levelObject; } }
    

    public bool ConstructionInProgress
    {
        get { return state == State.Building || state == State.Upgrading || state == State.Removing; }
    }
    public bool IsType(MileRa.Entities type)
    {
        // False when there is no validator or the validator holds no building.
        return m_tileValidator != null && m_tileValidator.Building != null && m_tileValidator.Building.Definition.Type == type;
    }
    public bool IsLocked { get { return state == State.Locked; } }

    /// <summary>
    /// An active upgrade decides the state by its target level: 0 means removing, 1 a first build,
    /// anything higher an upgrade. With no upgrade, a locked building gives Locked and any other
    /// gives Idle. For example an upgrade towards level 3 yields Upgrading.
    /// </summary>
    private State GetBuildingState(MileRa.Entity building)
    {
        State state = State.Idle;

        var info = building.CurrentUpgrade;
        if (info != null)
        {
            if (info.Level == 0) state = State.Removing;
            else if (info.Level == 1) state = State.Building;
            else state = State.Upgrading;
        }
        else
        {
            if (building.IsLocked)
                state = State.Locked;
        }

        return state;
    }

    // added dynamically based on requirements
    private CityBuildLock m_buildLock = null;
    /// <summary>
    /// True while a lock is queued but not yet spawned; it blocks duplicate requests and is the
    /// queue's condition, so RemoveLock clearing it cancels a queued lock.
    /// </summary>
    private bool m_pendingBuildLock = false;
    private ParticleSystem m_placeEffect = null;
    private GameObject m_constructionBuildObject = null;
    private GameObject m_constructionUpgradeObject = null;
    private GameObject m_levelObject = null;
    private AdditionalBuildingInfoView m_additionalLevelObject = null;
    private bool m_pendingLevelObject = false;
    /// <summary>
    /// Incremented for each queued level widget; a queued request proceeds only if its captured id
    /// is still the latest, so after RemoveLevel then AddLevel the older request is dropped even
    /// though the pending flag is true again.
    /// </summary>
    private int m_levelRequestId = 0;
    private CityBuildingUIRootNode m_uiRoot = null;
    private GameObject m_serverWaitingObject = null;


    #region Mono

    void Start()
    {
        var rectTransform = (transform as RectTransform);
        Vector2 size = rectTransform.rect.size;
        // For example a 200 by 100 rect gives a bounds size of (200, 0, 100) centred on the local
        // position.
        bounds = new Bounds(rectTransform.localPosition, new Vector3(size.x, 0, size.y));

        // Picks up a validator already placed under the plot in the scene, if one exists.
        m_tileValidator = m_plotObject.GetComponentInChildren<BuildingTileValidator>();
        m_uiRoot = GetUIRootNode();

        // AddLevel needs a parent, so it only queues a widget if a UI root or validator was found
        // above.
        this.AddLevel();
    }

    /// <summary>
    /// State applied by the previous SetBuilding call; compared with the new state to detect
    /// construction that has just ended, so it is only assigned at the very end.
    /// </summary>
    State state = State.None;
    /// <summary>
    /// Applies a building to this tile. A non-None overrideState replaces the state derived from
    /// the building, and only an override into a construction state adds the waiting timer.
    /// </summary>
    public void SetBuilding(MileRa.Entity building, State overrideState = State.None)
    {
        HLAssert.True(building != null, string.Format("CityTile::SetBuilding - building is null on {0}", gameObject.name));
        HLAssert.True(building.Definition != null, string.Format("CityTile::SetBuilding - building.Definition is null on {0}", gameObject.name));

        bool newValidator = m_tileValidator == null;
        // An existing validator is replaced only when it already holds a building whose level or
        // type differs; one with no building yet is reused. For example a level 2 building
        // arriving on a validator holding level 1 triggers AddValidator.
        bool differentValidator = !(newValidator) ? ((m_tileValidator.Building != null) && (building.Level != m_tileValidator.Building.Level || building.Type != m_tileValidator.Type)) : false;
        bool validatorUpdate = newValidator || differentValidator;
        if (validatorUpdate)
        {
            this.AddValidator(building);
            HLAssert.True(m_tileValidator != null, string.Format("CityTile::SetBuilding - Tile Validator is null on {0}",gameObject.name));
        }
        // Assigned after any replacement so that the current validator, new or old, holds this
        // building.
        m_tileValidator.Building = building;

        State state = overrideState != State.None ? overrideState : GetBuildingState(building);

        // No-op when a level widget already exists or is pending.
        AddLevel();

        if (state == State.Locked)
        {
            AddLock();
        }
        else
        {
            RemoveLock();

            if (state != State.Idle)
            {
                if (state == State.Building)
                {
                    // A level 0 build shows the construction prefab and hides the validator's own
                    // children and buttons, but only for deletable definitions or when the tile
                    // had no validator before this call.
                    if (building.Level == 0)
                    {
                        if (building.Definition.CanDelete || newValidator)
                        {
                            this.AddConstructionForBuild();
                            m_tileValidator.EnableButtons(false);
                            m_tileValidator.gameObject.SetChildrenActive(false);
                        }
                    }

                    // do not let them build on the server
                    bool forceActivateButtons = building.ID != null;

                    // Buttons are enabled only once the building has a server ID; they live on the
                    // construction object when one is shown, otherwise on the validator.
                    if (m_constructionBuildObject)
                    {
                        Button[] buttons = m_constructionBuildObject.GetComponentsInChildren<Button>(true);
                        foreach (var button in buttons)
                        {
                            button.enabled = forceActivateButtons;
                        }
                    }
                    else
                    {
                        m_tileValidator.EnableButtons(forceActivateButtons);
                    }
                }

                // AddConstructionForUpgrade does nothing if an upgrade construction object already
                // exists, so repeated calls don't stack prefabs.
                if (state == State.Upgrading)
                {
                    this.AddConstructionForUpgrade();
                }

                // The timer appears only for an explicit construction override; when the state
                // came from an active upgrade, any existing timer is removed instead.
                if (overrideState == State.Building || overrideState == State.Upgrading || overrideState == State.Removing)
                {
                    this.AddTimer();
                }
                else if(building.CurrentUpgrade != null)
                {
                    RemoveTimer();
                }
            }
            else
            {
                // Idle after a construction state means the work just finished: replay the
                // placement effect, drop construction and timer objects, restore the validator's
                // children and buttons, and tell ContextUIManager the plot changed.
                if (this.state == State.Building || this.state == State.Upgrading || this.state == State.Removing)
                {
                    // Removing first restarts the effect, since AddPlacePfx does nothing while one
                    // still exists.
                    this.RemovePlacePfx();
                    this.AddPlacePfx();

                    this.RemoveConstructionForBuild();
                    this.RemoveConstructionForUpgrade();
                    RemoveTimer();
                    m_tileValidator.gameObject.SetChildrenActive(true);
                    m_tileValidator.EnableButtons(true);

                    HLAssert.True(ContextUIManager.Instance != null, string.Format("CityTile::SetBuilding - ContextUIManager.Instance is null on {0}",gameObject.name));
                    if (ContextUIManager.Instance != null)
                    {
                        ContextUIManager.Instance.OnUpdated(m_plotObject);
                    }
                }
            }
        }

        this.state = state;
    }

    /// <summary>
    /// Destroys the placement effect once its particle system stops, which lets the next
    /// AddPlacePfx spawn a fresh one.
    /// </summary>
    void Update()
    {
        if (m_placeEffect != null && m_placeEffect.isStopped)
        {
            this.RemovePlacePfx();
        }
    }

    public void Refresh()
    {
        RefreshLevel();
    }

    /// <summary>
    /// Acts only when GestureMonitor accepts the tap: it focuses the city camera on the plot's
    /// camera root or this tile, refreshes the level widget, opens the city context-menu overlay
    /// with this tile and its validator, and informs ContextUIManager.
    /// </summary>
    public void OnSelected(bool selected)
    {
        if (GestureMonitor.Instance.TapValid())
        {
            Canvas canvas = this.GetComponent<Canvas>();
            if (canvas != null)
            {
                Camera worldCamera = canvas.worldCamera;
                CityCamera cityCamera = worldCamera.GetComponent<CityCamera>();
                if (cityCamera != null)
                {
                    CityBuildingCameraRootNode cameraRoot = GetCameraRootNode();
                    cityCamera.OnSelected(selected, (cameraRoot) ? cameraRoot.gameObject : gameObject);
                }
            }

            // manually refresh the polling period on this gestural approach
            if (m_levelAsset != null)
            {
                BuildingSimpleViewManager.Instance.OnRefreshImmediate(m_levelAsset);
            }

            CityBuildingInfoDialogParameters parameters = new CityBuildingInfoDialogParameters();
            parameters.m_tile = this;
            parameters.m_validator = m_tileValidator;
            OverlaySystem.Instance.ShowPage(GuiPageIdentifier.s_overlay_city_context_menu, parameters, null);

            ContextUIManager.Instance.OnSelected(selected, gameObject);
        }
    }

    #endregion

    #region Place Effect

    /// <summary>
    /// Spawns the effect prefab under the plot and plays it; does nothing while a previous effect
    /// still exists.
    /// </summary>
    void AddPlacePfx()
    {
        if (m_placeEffect == null)
        {
            var effectObj = ObjectUtils.SpawnPrefab(m_placeEffectAsset.gameObject, m_plotObject.transform);
            m_placeEffect = effectObj.GetComponent<ParticleSystem>();
            m_placeEffect.Play();
        }
    }

    void RemovePlacePfx()
    {
        if (m_placeEffect != null)
        {
            Destroy(m_placeEffect.gameObject);
            m_placeEffect = null;
        }
    }

    #endregion

    /// <summary>
    /// Tears down everything tied to the current building and does nothing when there is no
    /// validator. It reads the validator's building definition first, so it expects the validator
    /// to hold a building.
    /// </summary>
    public void Clear(bool addLevelAfterClear = true)
    {
        if (m_tileValidator != null)
        {
            var buildingDef = m_tileValidator.Building.Definition;
            // Tiles whose type is in EntityPreExisting are hidden entirely rather than left as an
            // empty plot.
            if (MileRa.GameDefinitions.EntityPreExisting.ContainsKey(buildingDef.Type))
            {
                gameObject.SetActive(false);
            }

            Destroy(m_tileValidator.gameObject);
            m_tileValidator = null;
            // The old UI root is kept so the lookup below can skip it: it may sit inside the
            // validator being destroyed, and since Unity's Destroy is deferred to the end of the
            // frame it would still be found.
            var oldRootNode = m_uiRoot;
            m_uiRoot = null;

            m_plotObject.SetChildrenActive(true); // reactivate just incase we are in obstruction mode

            RemoveLevel();
            RemoveLock();
            RemoveConstructionForBuild();
            RemoveConstructionForUpgrade();
            RemoveTimer();

            // Open dialogs are closed unless the cleared building was a monster nest.
            if (buildingDef.IsMonsterNest == false && DialogSystem.Instance.CurrentlyOpenPage != GuiPageIdentifier.None)
            {
                DialogSystem.Instance.CloseAllPages();
            }

            // Passing false leaves the tile without a UI root or level widget.
            if (addLevelAfterClear)
            {
                m_uiRoot = GetUIRootNode(oldRootNode);
                this.AddLevel();
            }
        }
    }

    /// <summary>
    /// Returns true when there is no validator, otherwise the building definition's CanDelete flag.
    /// </summary>
    public bool CanDelete()
    {
        if(m_tileValidator != null)
        {
            return m_tileValidator.Building.Definition.CanDelete;
        }
        return true;
    }

    /// <summary>
    /// Returns the last CityBuildingUIRootNode under the plot, inactive ones included, stepping
    /// back one when that last node is ignoreRootNode; only the final entry is compared. For
    /// example nodes [A, B] with B ignored give A, and [B] with B ignored gives null.
    /// </summary>
    CityBuildingUIRootNode GetUIRootNode(CityBuildingUIRootNode ignoreRootNode = null)
    {
        var uiNodes = m_plotObject.GetComponentsInChildren<CityBuildingUIRootNode>(true);
        if (uiNodes != null && uiNodes.Length > 0)
        {
            int index = uiNodes.Length - 1;
            if (uiNodes[index] == ignoreRootNode)
            {
                index--;
            }
            return index >= 0 ? uiNodes[index] : null;
        }
        return null;
    }

    /// <summary>
    /// Returns the last camera root under the plot, inactive ones included, or null when there is
    /// none.
    /// </summary>
    CityBuildingCameraRootNode GetCameraRootNode()
    {
        var cameraNodes = m_plotObject.GetComponentsInChildren<CityBuildingCameraRootNode>(true);
        if (cameraNodes != null && cameraNodes.Length > 0)
        {
            return cameraNodes[cameraNodes.Length - 1];
        }
        return null;
    }

    #region Instantiate stuff

    /// <summary>
    /// Searches the bundle registry from the building's level downwards for a tile prefab, then
    /// falls back to the type's default. For example a level 4 building with prefabs only for
    /// levels 0 and 2 gets the level 2 prefab, and level ends at 2.
    /// </summary>
    void AddValidator(MileRa.Entity building)
    {
        int level = building.Level;
        BuildingTileValidator tilePrefab = null;
        while (tilePrefab == null && (level >= 0))
        {
            tilePrefab = BundleRegistry.GetBuildingTilePrefab(building.Type, level);
            level--;
        }
        // Undoes the final decrement so level names the found prefab's level; when nothing was
        // found it ends at 0.
        level++;

        if (tilePrefab == null)
        {
            tilePrefab = BuildingTileValidator.GetDefault(building.Type);
        }

        if (tilePrefab != null)
        {
            // First validator for this tile: hide the plot's own children before the tile prefab
            // is added.
            if (m_tileValidator == null)
            {
                m_plotObject.SetChildrenActive(false);
            }
            else if(m_tileValidator.Building != null)
            {
                // A validator whose prefab level and type already match is kept, so a new building
                // level that maps to the same prefab doesn't respawn the tile.
                if (m_tileValidator.UpgradeLevel != level || m_tileValidator.Type != building.Type)
                {
                    this.RemoveLevel();
                    Destroy(m_tileValidator.gameObject);
                    m_tileValidator = null;
                    m_uiRoot = null;
                }
            }

            if (m_tileValidator == null)
            {
                this.RemoveLevel();

                var newTile = Instantiate(tilePrefab.gameObject);
                newTile.transform.ParentAndRetainLocalTransform(m_plotObject.transform);
                m_tileValidator = newTile.GetComponent<BuildingTileValidator>();

                // Looked up again so level widgets attach to a UI root inside the new tile prefab
                // if it brings one.
                m_uiRoot = GetUIRootNode();

                var validatorView = newTile.GetComponent<MileRa.BuildingView>();
                if (validatorView != null)
                    validatorView.Item = building;
                this.AddLevel();
            }

            // Obstruction buildings keep the plot's children visible alongside the tile.
            if (building.Definition.Placement == EntityPlacementTypes.Obstruction)
            {
                m_plotObject.SetChildrenActive(true);
            }
        }
        else
        {
            // The current validator is left as it was; when none existed, SetBuilding's following
            // assertion reports it.
            HLOutput.LogError("Failed to find tile prefab for type: " + building.Type.ToString() + ", Level: " + building.Level.ToString());
            return;
        }
    }

    /// <summary>
    /// Spawns the waiting prefab once, under the last camera root of the construction object when
    /// one is shown, else the plot's camera root, else this tile.
    /// </summary>
    void AddTimer()
    {
        if (m_serverWaitingObject == null)
        {
            CityBuildingCameraRootNode cameraRoot = null;
            if (m_constructionBuildObject != null)
            {
                var cameraRoots = m_constructionBuildObject.GetComponentsInChildren<CityBuildingCameraRootNode>(true);
                cameraRoot = (cameraRoots != null && cameraRoots.Length > 0) ? cameraRoots[cameraRoots.Length - 1] : null;
            }
            else
            {
                cameraRoot = GetCameraRootNode();
            }

            var id = CRCUtils.GenerateInt(m_serverWaitingAssetName);
            var asset = BundleRegistry.LoadAsset<GameObject>(id);
            m_serverWaitingObject = Instantiate(asset);
            m_serverWaitingObject.transform.ParentAndRetainLocalTransform((cameraRoot) ? cameraRoot.transform : transform);
        }
    }

    void RemoveTimer()
    {
        if (m_serverWaitingObject != null)
        {
            Destroy(m_serverWaitingObject);
            m_serverWaitingObject = null;
        }
    }

    /// <summary>
    /// Queues the lock prefab under the UI root, or under the validator when no root exists. When
    /// it spawns, it is given this tile's building and activated, unless RemoveLock cleared the
    /// pending flag first.
    /// </summary>
    void AddLock()
    {
        if (m_buildLock == null && m_pendingBuildLock == false)
        {
            m_uiRoot = GetUIRootNode();
            var parentTransform = m_uiRoot != null ? m_uiRoot.transform : m_tileValidator.transform;

            m_pendingBuildLock = true;
            HLAssert.True(CityDelayedPopulationManager.Instance != null, "AddLock - CityDelayedPopulationManager.Instance is null!");
            CityDelayedPopulationManager.Instance.AddObjectToQueue(
                                                parentTransform,
                                                m_lockAsset.gameObject,
                                                () => { return m_pendingBuildLock; },
                                                (GameObject newObj) =>
                                                                {
                                                                    m_pendingBuildLock = false;
                                                                    m_buildLock = newObj.GetComponent<CityBuildLock>(); 
                                                                    m_buildLock.GetComponent<BuildingView>().Item = this.Building;
                                                                    m_buildLock.AddLock();
                                                                });
        }
    }

    /// <summary>
    /// Destroys a spawned lock and clears the pending flag, which also cancels a lock that is still
    /// queued.
    /// </summary>
    void RemoveLock()
    {
        if (m_buildLock != null)
        {
            m_buildLock.RemoveLock();
            Destroy(m_buildLock.gameObject);
            m_buildLock = null;
        }
        m_pendingBuildLock = false;
    }       

    /// <summary>
    /// Queues one level widget when none exists or is pending and a level asset is set. Its parent
    /// is the UI root, else the validator; with neither, nothing is queued.
    /// </summary>
    public void AddLevel()
    {
        if (m_levelObject == null && m_pendingLevelObject == false && m_levelAsset != null)
        {
            Transform parentTransform = null;
            if (m_uiRoot != null)
            {
                parentTransform = m_uiRoot.transform;
            }
            else if (m_tileValidator != null)
            {
                parentTransform = m_tileValidator.transform;
            }

            if (parentTransform != null)
            {
                m_pendingLevelObject = true;
                int requestId = ++m_levelRequestId;
                HLAssert.True(CityDelayedPopulationManager.Instance != null, "AddLevel - CityDelayedPopulationManager.Instance is null!");
                CityDelayedPopulationManager.Instance.AddObjectToQueue(
                                                    parentTransform,
                                                    m_levelAsset.gameObject,
                                                    () => { return m_pendingLevelObject && requestId == m_levelRequestId; },
                                                    (GameObject newLevelObj) =>
                                                    {
                                                        BuildingSimpleView simpleView = newLevelObj.GetComponent<BuildingSimpleView>();
                                                        simpleView.SetReferences(this, m_graphicRaycaster);

                                                        // The pending flag is cleared only once the widget
                                                        // is stored, so AddLevel cannot queue a second one
                                                        // in between.
                                                        m_levelObject = simpleView.gameObject;

                                                        m_pendingLevelObject = false;

                                                        // Binds the new widget to the current building and
                                                        // its upgrade straight away.
                                                        RefreshLevel();

                                                        if (m_tileValidator != null)
                                                        {
                                                            // An optional AdditionalCityBuildingInfo on the
                                                            // validator adds an extra info view, as a sibling or
                                                            // a child of the level widget per
                                                            // SetAsSiblingNotChild; this request has no
                                                            // condition callback, so it isn't cancelled by
                                                            // RemoveLevel.
                                                            AdditionalCityBuildingInfo additionalInfo = m_tileValidator.GetComponent<AdditionalCityBuildingInfo>();
                                                            if (additionalInfo)
                                                            {
                                                                var aibParentTransform = additionalInfo.SetAsSiblingNotChild ? m_levelObject.transform.parent : m_levelObject.transform;

                                                                CityDelayedPopulationManager.Instance.AddObjectToQueue( aibParentTransform,
                                                                                                                        additionalInfo.AdditionalCityBuildingInfoPrefab.gameObject,
                                                                                                                        null,
                                                                                                                        (GameObject newAdditionalObj) =>
                                                                                                                        {
                                                                                                                            m_additionalLevelObject = newAdditionalObj.GetComponent<AdditionalBuildingInfoView>();

                                                                                                                            // Sync the two variables
                                                                                                                            this.SetShowNameValueOnParent();
                                                                                                                            this.SetShowBackgroundValueOnParent();

                                                                                                                            // Listeners keep the level widget's ShowName and
                                                                                                                            // ShowBackground mirroring the additional view after
                                                                                                                            // the initial copy above.
                                                                                                                            if(m_additionalLevelObject != null)
                                                                                                                            {
                                                                                                                                m_additionalLevelObject.Item = this.Building;
                                                                                                                                m_additionalLevelObject.ShowName.AddListener(this.SetShowNameValueOnParent);
                                                                                                                                m_additionalLevelObject.ShowBackground.AddListener(this.SetShowBackgroundValueOnParent);
                                                                                                                            }
                                                                                                                        });
                                                            }
                                                        }
                                                    });
            }
        }

        // check the building is intialized and if not initialize with -level 0 corrosponding with placement
        var b = this.Building;
        if (b == null && m_tileValidator != null)
        {
            var type = (m_tileValidator.Tile.Placement == EntityPlacementTypes.Inner) ? Entities.LVL1_P1_SecurityLevel1 : Entities.LVL1_P2_SecurityLevel1;
            b = new Entity(type, m_tileValidator.Tile.Location, 0);
        }

    }

    /// <summary>
    /// Copies the additional view's ShowName onto the level widget; does nothing without an
    /// additional view.
    /// </summary>
    void SetShowNameValueOnParent()
    {
        if(m_additionalLevelObject != null)
        {
            m_levelObject.GetComponent<BuildingSimpleView>().ShowName.Value = m_additionalLevelObject.ShowName.Value;
        }
    }

    /// <summary>
    /// Copies the additional view's ShowBackground onto the level widget; does nothing without an
    /// additional view.
    /// </summary>
    void SetShowBackgroundValueOnParent()
    {
        if (m_additionalLevelObject != null)
        {
            m_levelObject.GetComponent<BuildingSimpleView>().ShowBackground.Value = m_additionalLevelObject.ShowBackground.Value;
        }
    }

    /// <summary>
    /// Gives a view this tile and its GraphicRaycaster, the same pair the level widget receives
    /// when it spawns.
    /// </summary>
    public void RequestReferences(BuildingView buildingView)
    {
        buildingView.SetReferences(this, m_graphicRaycaster);
    }

    public void RequestReferences(BuildingSimpleView buildingView)
    {
        buildingView.SetReferences(this, m_graphicRaycaster);
    }

    /// <summary>
    /// Rebinds the level widget and any additional view to the current building, and the widget's
    /// EntityUpgradeView to that building's current upgrade, or null without a building.
    /// </summary>
    void RefreshLevel()
    {
        if (m_levelObject != null)
        {
            m_levelObject.GetComponent<BuildingSimpleView>().Item = this.Building;
            if(m_additionalLevelObject)
            {
                m_additionalLevelObject.Item = this.Building;
            }
            m_levelObject.GetComponent<EntityUpgradeView>().Item = Building != null ? Building.CurrentUpgrade : null;
        }
    }

    /// <summary>
    /// Clearing the pending flag makes any queued level request fail its condition, so it won't
    /// spawn after removal.
    /// </summary>
    void RemoveLevel()
    {
        if (m_levelObject != null)
        {
            Destroy(m_levelObject);
            m_levelObject = null;
        }
        if (m_additionalLevelObject != null)
        {
            Destroy(m_additionalLevelObject.gameObject);
            m_additionalLevelObject = null;
        }
        m_pendingLevelObject = false;
    }

    /// <summary>
    /// Spawns the construction prefab under the plot at the asset's own world position and
    /// rotation, points its info parameters at the validator, then rebuilds the level widget under
    /// whichever UI root is now last, possibly one inside the construction object.
    /// </summary>
    void AddConstructionForBuild()
    {
        if (m_constructionBuildObject == null)
        {
            RemoveLevel();
            m_constructionBuildObject = ObjectUtils.SpawnPrefab(m_constructionAsset.gameObject,
                                                                            m_constructionAsset.transform.position,
                                                                            m_constructionAsset.transform.rotation,
                                                                            m_plotObject.transform);

            CityBuildingInfoParameterComponent[] infoParams = m_constructionBuildObject.GetComponentsInChildren<CityBuildingInfoParameterComponent>(true);
            if (infoParams != null)
            {
                foreach (var param in infoParams)
                {
                    param.m_cityBuildingInfoParameters.m_validator = m_tileValidator;
                }
            }
            m_uiRoot = GetUIRootNode();

            AddLevel();
        }
    }

    /// <summary>
    /// The UI root inside the construction object is skipped in the lookup because Destroy is
    /// deferred and it would still be found; the level widget is then rebuilt under the remaining
    /// root.
    /// </summary>
    void RemoveConstructionForBuild()
    {
        if (m_constructionBuildObject != null)
        {
            RemoveLevel();

            var newRootNode = m_constructionBuildObject.GetComponentInChildren<CityBuildingUIRootNode>();
            m_uiRoot = GetUIRootNode(newRootNode);

            Destroy(m_constructionBuildObject);
            m_constructionBuildObject = null;

            AddLevel();
        }
    }

    /// <summary>
    /// Loads the next level definition's construction prefab by CRC and spawns it under the plot;
    /// nothing spawns when there is no validator building, no next definition, or the CRC is 0.
    /// </summary>
    void AddConstructionForUpgrade()
    {
        if (m_constructionUpgradeObject == null)
        {
            if (m_tileValidator != null && m_tileValidator.Building != null)
            {
                var nextDef = m_tileValidator.Building.NextLevelDefinition;
                if (nextDef != null && nextDef.ConstructionPrefabCRC != 0)
                {
                    var constructionAsset = BundleRegistry.LoadComponentAndCache<RectTransform>(nextDef.ConstructionPrefabCRC);
                    HLAssert.True(constructionAsset != null, string.Format("CityTile::AddConstructionForUpgrade - constructionAsset is null on {0}", gameObject.name));
                    if (constructionAsset != null)
                    {
                        m_constructionUpgradeObject = ObjectUtils.SpawnPrefab(constructionAsset.gameObject,
                                                                                            constructionAsset.transform.position,
                                                                                            constructionAsset.transform.rotation,
                                                                                            m_plotObject.transform);
                    }
                }
            }
        }
    }

    void RemoveConstructionForUpgrade()
    {
        if (m_constructionUpgradeObject != null)
        {
            Destroy(m_constructionUpgradeObject);
            m_constructionUpgradeObject = null;
        }
    }

    #endregion
}
