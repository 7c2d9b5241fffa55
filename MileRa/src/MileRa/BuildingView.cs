/*
 * Turns one city-map building entity into bindable UI state and carries out the player's actions
 * on it. Refresh only queues the view with BuildingViewManager, and RefreshImmediate later
 * recomputes every bindable from Item, its definition and the shared state singletons. The action
 * methods open dialogs or charge costs through StoreBundleState and PlayerState, then send build,
 * upgrade or removal requests and set the tile's state. For a subjugation camp the view also
 * subscribes to three GameServer4X events and asks for the player's city tile, keeping it in a
 * one-tile container to work out attackability, field HP and protection time. OnDisable drops
 * those subscriptions again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Lorsalio;
using Lorsalio.UI;
using Lorsalio.Utils;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Debug = UnityEngine.Debug;

namespace MileRa
{
    /// <summary>
    /// Bound to one Entity through the inherited Item. SetReferences must run before the tile's
    /// button and raycaster can be used.
    /// </summary>
    public class BuildingView : EntityView
    {
        /// <summary>
        /// True only while the entity is at level 0 and has no upgrade running.
        /// </summary>
        public readonly Bindable<bool> NewBuild = new Bindable<bool>();
        public readonly Bindable<bool> Locked = new Bindable<bool>();
        public readonly Bindable<bool> CanDelete = new Bindable<bool>();
        public readonly Bindable<bool> CanAffordToDemolish = new Bindable<bool>();
        /// <summary>
        /// Built from DemolishDefinition.DurationSeconds. It is zero when the entity has no
        /// demolish definition.
        /// </summary>
        public readonly Bindable<TimeSpan> DemolishDuration = new Bindable<System.TimeSpan>();
        public readonly Bindable<bool> DemolishPrerequisitesMet = new Bindable<bool>();
        public readonly Bindable<bool> DemolishInProgress = new Bindable<bool>();
        public readonly Bindable<bool> Open = new Bindable<bool>();
        public readonly Bindable<bool> Obstruction = new Bindable<bool>();
        public readonly Bindable<bool> ObstructionPlot = new Bindable<bool>();
        public readonly Bindable<bool> ObstructionToClear = new Bindable<bool>();
        /// <summary>
        /// Holds the number of extra plots a pre-existing entity covers, which is its location
        /// count minus one. For example, 4 locations give 3.
        /// </summary>
        public readonly Bindable<int> ObstructedPlotCount = new Bindable<int>();
        public readonly Bindable<bool> Attackable = new Bindable<bool>();
        public readonly Bindable<bool> AttackablePlot = new Bindable<bool>();
        public readonly Bindable<bool> AttackableToClear = new Bindable<bool>();
        public readonly Bindable<int> CurrentCount = new Bindable<int>();
        public readonly Bindable<int> MaxCount = new Bindable<int>();
        /// <summary>
        /// Also switches the raycaster, so an offscreen building cannot be clicked.
        /// </summary>
        public readonly Bindable<bool> IsOffscreen = new Bindable<bool>();
        /// <summary>
        /// Set to true by RequestDestroy after a successful destroy. RefreshImmediate clears it
        /// once DemolishInProgress turns true, and nothing else in this class clears it.
        /// </summary>
        public readonly Bindable<bool> WaitingForDemolish = new Bindable<bool>();
        public readonly Bindable<bool> HasUpgrades = new Bindable<bool>();
        public readonly Bindable<bool> IsMonsterNest = new Bindable<bool>();
        public readonly Bindable<ResearchCategories> ResearchCatergory = new Bindable<ResearchCategories>();
        public readonly Bindable<bool> CanOversight = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightUnLocked = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightActive = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightCooldown = new Bindable<bool>();
        /// <summary>
        /// Not sent by the server. RefreshImmediate works it out as the oversight end time minus
        /// the configured oversight duration.
        /// </summary>
        public readonly Bindable<System.DateTime> OversightStartTime = new Bindable<DateTime>();
        public readonly Bindable<System.DateTime> OversightEndTime = new Bindable<DateTime>();
        public readonly Bindable<System.DateTime> OversightCooldownEndTime = new Bindable<DateTime>();
        /// <summary>
        /// This and the next two fields are filled only for a Dock entity that has a base. Any
        /// other entity gets false and Epoch.
        /// </summary>
        public readonly Bindable<bool> ArkDocked = new Bindable<bool>();
        public readonly Bindable<bool> CanDeployArk = new Bindable<bool>();
        public readonly Bindable<System.DateTime> ArkCompleteRepairEndTime = new Bindable<DateTime>();
        /// <summary>
        /// Set by ShowAttack for a subjugation camp. It is cleared when the city tile arrives in
        /// OnTileListResponse, or by ClearCityTile.
        /// </summary>
        public readonly Bindable<bool> AttackNetworkBusy = new Bindable<bool>();
        /// <summary>
        /// Filled by SetSubjugationAttackable. It holds Grid.fieldHPUnknown while there is no city
        /// tile.
        /// </summary>
        public readonly Bindable<int> CityTileFieldHP = new Bindable<int>();
        public readonly Bindable<int> CityTileTotalFieldHP = new Bindable<int>();
        public readonly Bindable<System.DateTime> ProtectionTimeEnd = new Bindable<DateTime>();
        /// <summary>
        /// Set by SetSubjugationAttackable when the end time is above zero, and by
        /// OnUpdateDetailedTileInfo from tile.IsProtected.
        /// </summary>
        public readonly Bindable<bool> ProtectionTimerValid = new Bindable<bool>();

        /// <summary>
        /// Turned on or off in RefreshImmediate to match IsOffscreen. It is left alone while null.
        /// </summary>
        private GraphicRaycaster raycaster;
        /// <summary>
        /// Found on the tile's game object in SetReferences and passed to CityMapView for the
        /// offscreen test.
        /// </summary>
        private UnityEngine.UI.Button button;

        /// <summary>
        /// True while the three GameServer4X handlers are subscribed. It stops a second
        /// subscription and limits unsubscribing to when it is needed.
        /// </summary>
        private bool isCityTile = false;
        /// <summary>
        /// True from sending a TileListRequest until its response is handled. It blocks duplicate
        /// requests and makes OnTileListResponse ignore responses this view did not ask for.
        /// </summary>
        private bool requestingCityTile = false;
        /// <summary>
        /// A one-by-one container holding only the city tile. It stays null until the tile list
        /// response matches. RefreshImmediate asks again for a subjugation camp while it is null.
        /// </summary>
        private TileContainer cityTileContainer;

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildingView"/> class
        /// </summary>
        public BuildingView()
            : base()
        {
        }

        /// <summary>
        /// Gets or Sets Tile
        /// </summary>
        public CityTile Tile
        {
            // Set by SetReferences or looked up in RefreshImmediate. It is reset to null when the
            // view has no entity or is inactive.
            get;
            set;
        }

        /// <summary>
        /// Called when [enable].
        /// </summary>
        protected override void OnEnable()
        {
            // Runs the base enable logic before this view sets its own attack state.
            base.OnEnable();

            // With no city tile container yet, this sets the defaults: not attackable, unknown
            // field HP and an invalid protection timer.
            SetSubjugationAttackable();
        }

        protected override void OnDisable()
        {
            // Unsubscribes from the server events before the base disable, so those events no
            // longer reach a disabled view.
            if (this.isCityTile)
            {
                ClearCityTile();
            }

            base.OnDisable();
        }

        public override void Refresh()
        {
            // Only queues the work; the manager later runs RefreshImmediate. If there is no
            // manager instance, the refresh is dropped.
            if (BuildingViewManager.Instance != null)
            {
                BuildingViewManager.Instance.AddToQueue(this);
            }
        }

        /// <summary>
        /// Immediately refresh the UI.
        /// </summary>
        public override void RefreshImmediate()
        {
            // Runs the base refresh first. Inherited values such as CurrentLevel and SkipCost are
            // read later in this class.
            base.Refresh();

            Entity entity = this.Item;
            // With no entity, or when the component is inactive, every bindable goes back to a
            // neutral value. Open becomes true and Tile is cleared. WaitingForDemolish,
            // AttackNetworkBusy and the city tile HP and protection values are not touched here.
            if (entity == null || !this.isActiveAndEnabled)
            {
                this.CurrentCount.Value = 0;
                this.MaxCount.Value = 0;
                this.NewBuild.Value = false;
                this.Locked.Value = false;
                this.Obstruction.Value = false;
                this.ObstructionPlot.Value = false;
                this.ObstructionToClear.Value = false;
                this.ObstructedPlotCount.Value = 0;
                this.Attackable.Value = false;
                this.AttackablePlot.Value = false;
                this.AttackableToClear.Value = false;
                this.CanDelete.Value = false;
                this.CanAffordToDemolish.Value = false;
                this.DemolishDuration.Value = TimeSpan.Zero;
                this.DemolishPrerequisitesMet.Value = false;
                this.DemolishInProgress.Value = false;
                this.Open.Value = true;
                this.HasUpgrades.Value = false;
                this.IsMonsterNest.Value = false;
                this.IsOffscreen.Value = false;
                this.ResearchCatergory.Value = ResearchCategories.None;
                this.CanOversight.Value = false;
                this.IsOversightUnLocked.Value = false;
                this.IsOversightActive.Value = false;
                this.IsOversightCooldown.Value = false;
                this.OversightStartTime.Value = TimeUtils.Epoch;
                this.OversightEndTime.Value = TimeUtils.Epoch;
                this.OversightCooldownEndTime.Value = TimeUtils.Epoch;
                this.CanDeployArk.Value = false;
                this.ArkCompleteRepairEndTime.Value = TimeUtils.Epoch;
                this.ArkDocked.Value = false;
                this.Tile = null;
            }
            else
            {
                // Counts how many buildings of this type are on the map, compared against the
                // definition's MaxInstances.
                this.CurrentCount.Value = CityMapView.Instance.GetNumInstances(entity.Definition.Type);
                this.MaxCount.Value = entity.Definition.MaxInstances;
                // True only when the definition lists more than two upgrades. For example, 3
                // entries give true and 2 give false.
                this.HasUpgrades.Value = entity.Definition.Upgrades.Count > 2;
                this.NewBuild.Value = entity.Level == 0 && entity.CurrentUpgrade == null;
                this.Locked.Value = entity.IsLocked;
                this.IsMonsterNest.Value = entity.Definition.IsMonsterNest;
                

                // The two values below split obstructions. A plot has a secondary type. A
                // clearable obstruction has none and is not start-locked.
                this.Obstruction.Value = entity.Definition.Placement == EntityPlacementTypes.Obstruction;
                this.ObstructionPlot.Value = entity.Definition.Placement== EntityPlacementTypes.Obstruction && entity.Definition.SecondaryType != Entities.None;
                this.ObstructionToClear.Value = entity.Definition.Placement == EntityPlacementTypes.Obstruction && entity.Definition.SecondaryType == Entities.None && !entity.Definition.StartLocked;
                
                //get plots occupied
                EntityPreExistingDefinition result;
                // result stays null for types with no pre-existing entry, which gives an
                // obstructed plot count of 0.
                GameDefinitions.EntityPreExisting.TryGetValue(entity.Definition.Type, out result);
                if(result != null)
                    this.ObstructedPlotCount.Value = result.Location.Count-1;
                else
                    this.ObstructedPlotCount.Value = 0;

                //HACK, don't let player attack a location occupied by the subjucation camp
                if (Item.Type != Entities.SubjugationCamp)
                {
                    // Uses the same plot and clear split as obstructions, but without the
                    // StartLocked check.
                    this.Attackable.Value = entity.Definition.Placement == EntityPlacementTypes.Attackable;
                    this.AttackablePlot.Value = entity.Definition.Placement == EntityPlacementTypes.Attackable && entity.Definition.SecondaryType != Entities.None;
                    this.AttackableToClear.Value = entity.Definition.Placement == EntityPlacementTypes.Attackable && entity.Definition.SecondaryType == Entities.None;
                }
                else
                {
                    // A subjugation camp takes its attack flags from the city tile instead of its
                    // definition. It asks for the tile until the container exists, and
                    // requestingCityTile keeps this to one request in flight.
                    SetSubjugationAttackable();
                    if (this.cityTileContainer == null)
                    {
                        RequestCityTile();
                    }
                }

                // Fake entities can never be deleted, whatever the definition allows.
                this.CanDelete.Value = entity.Definition.CanDelete && !Item.IsFake;

                // The second argument is false in both this call and the prerequisites call below.
                this.CanAffordToDemolish.Value = EntityState.Instance.CanAfford(entity.DemolishDefinition, false);
                this.DemolishDuration.Value = System.TimeSpan.FromSeconds(entity.DemolishDefinition == null ? 0 : entity.DemolishDefinition.DurationSeconds);

                // Stays false when there is no demolish definition, so demolish prerequisites
                // count as unmet.
                bool prerequisitesMet = false;
                if (entity.DemolishDefinition != null)
                {
                    prerequisitesMet = EntityState.Instance.PrerequisitesMet(entity.DemolishDefinition, false, false);
                }
                this.DemolishPrerequisitesMet.Value = prerequisitesMet;
                // A running upgrade to level 0 means a removal is in progress.
                this.DemolishInProgress.Value = entity.CurrentUpgrade != null && entity.CurrentUpgrade.Level == 0;

                // hack to prevent sudden square reset on demolish
                if (this.WaitingForDemolish.Value && this.DemolishInProgress.Value)
                    this.WaitingForDemolish.Value = false;

                // The UI flag is the inverse of the entity's Closed state.
                this.Open.Value = !entity.Closed;

                // Looks the tile up again only when none is held or it holds another entity. The
                // lookup uses the entity's first location, and the tile is then told to send its
                // references back through SetReferences.
                if (this.Tile == null || this.Tile.Building != entity)
                {
                    this.Tile = CityMapView.Instance.FindTile(entity.Location[0]);
                    if (Tile != null)
                    {
                        this.Tile.RequestReferences(this);
                    }
                }

                this.ResearchCatergory.Value = entity.Definition.ResearchCategory;

                this.CanOversight.Value = entity.Definition.CanOversight;
                // Needs both an oversight-capable definition and a current level at or above the
                // global unlock level. For example, unlock level 5 with CurrentLevel 4 gives
                // false.
                this.IsOversightUnLocked.Value = this.CanOversight.Value && this.CurrentLevel.Value >= GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightUnlockLevel);
                // Active while the server time is before EndTime. Cooldown runs from EndTime until
                // CooldownEndTime. For example, with end at 100s, cooldown end at 160s and now at
                // 130s, the oversight is not active but is in cooldown.
                this.IsOversightActive.Value = entity.Oversight != null ? ServerTime.CurrentTime < entity.Oversight.EndTime : false;
                this.IsOversightCooldown.Value = entity.Oversight != null ? ServerTime.CurrentTime >= entity.Oversight.EndTime && ServerTime.CurrentTime < entity.Oversight.CooldownEndTime : false;
                this.OversightEndTime.Value = entity.Oversight != null ? entity.Oversight.EndTime : TimeUtils.Epoch;
                this.OversightCooldownEndTime.Value = entity.Oversight != null ? entity.Oversight.CooldownEndTime : TimeUtils.Epoch;
                // The start time is the end time minus the duration setting, read as seconds. For
                // example, a duration of 3600 puts the start one hour before the end.
                this.OversightStartTime.Value = entity.Oversight != null ? entity.Oversight.EndTime.Subtract(new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightDuration))) : TimeUtils.Epoch;

                // Records whether the dock branch found a base. If not, the ark values are reset
                // below.
                bool didSetState = false;
                if ((Entities)Type == Entities.Dock)
                {
                    // The ark base is looked up by this entity's ID.
                    Base arkBase = BaseState.Instance.GetBaseFromEntity(Item.ID);
                    if (arkBase != null)
                    {
                        this.CanDeployArk.Value = arkBase.CanDeploy();
                        this.ArkCompleteRepairEndTime.Value = arkBase.RedeployTime();
                        this.ArkDocked.Value = arkBase.ArkState == ArkStates.Docked;
                        didSetState = true;
                    }
                }

                if (!didSetState)
                {
                    this.CanDeployArk.Value = false;
                    this.ArkCompleteRepairEndTime.Value = TimeUtils.Epoch;
                    this.ArkDocked.Value = false;
                }
            }

            // Runs in both branches, using the button set by SetReferences.
            this.IsOffscreen.Value = CityMapView.Instance.IsOffscreen(button);

            // Writes enabled only when it differs from the wanted value, which is the opposite of
            // IsOffscreen.
            if (this.raycaster != null && raycaster.enabled != !IsOffscreen.Value)
            {
                raycaster.enabled = !IsOffscreen.Value;
            }
        }

        /// <summary>
        /// cityTile must not be null, because its gameObject is searched for the button.
        /// </summary>
        public void SetReferences(CityTile cityTile, GraphicRaycaster graphicRaycaster)
        {
            this.Tile = cityTile;
            this.raycaster = graphicRaycaster;
            this.button = ObjectUtils.GetComponentInSelfOrChildren<UnityEngine.UI.Button>(this.Tile.gameObject);
        }

        public void ShowDetails()
        {
            // Opens the building info dialog for the placed building, passing both the tile and
            // this view.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_building_info, new CityBuildingInfoDialogParameters() { m_tile = this.Tile, m_validator = null, m_buildingView = this }));
        }

        public void ShowBuildingPreviewDetails()
        {
            // Opens the same dialog with no tile, for a building not yet placed.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_building_info, new CityBuildingInfoDialogParameters() { m_tile = null, m_validator = null, m_buildingView = this }));
        }

        public void ShowRequirements()
        {
            // Opens the build requirements dialog for this entity and tile.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_build_req, new CityBuildingReqDialogParameters() { m_entity = this.Item, m_tile = this.Tile }));
        }

        public void ShowSpeedups()
        {
            // Opens the speedup dialog for this entity.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_speedup, new EntitySpeedupParameters() { entity = this.Item }));
        }

        public void ShowAttack()
        {
            // For a subjugation camp the dialog is not opened here. AttackNetworkBusy marks that
            // an attack is waiting, and OnTileListResponse opens squad selection once the city
            // tile shows it can be attacked.
            if (Item.Type == Entities.SubjugationCamp)
            {
                AttackNetworkBusy.Value = true;
                RequestCityTile();
            }
            else
            {
                // The squad selection for a monster-nest battle at this tile opens only when the
                // shield or entrenchment check returns false.
                if (!PlayerState.Instance.CheckForShieldOrEntrenchment(false))
                {
                    DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_selection, new SquadSelectDialogParameters(Tasks.BattleMonsterNest, this.Tile.Location)));
                }
            }
            
        }

        /// <summary>
        /// Does nothing while a request is pending or when there is no city base. Otherwise it
        /// subscribes once and sends a tile list request for the city.
        /// </summary>
        private void RequestCityTile()
        {
            if (!requestingCityTile)
            {
                Base city = BaseState.Instance.City;
                if (city != null)
                {
                    // isCityTile guards against adding the same handlers twice when the request is
                    // repeated.
                    if (!isCityTile)
                    {
                        this.isCityTile = true;
                        GameServer4X._tileListResponse += OnTileListResponse;
                        GameServer4X._onUpdatePlayerReports += OnUpdatePlayerReports;
                        GameServer4X._onUpdateDetailedTileInfo += OnUpdateDetailedTileInfo;
                    }

                    TileListRequest tileListRequest = new TileListRequest();
                    tileListRequest.city = true;
                    this.requestingCityTile = true;
                    // The request asks only for the city tile.
                    GameServer4X.Send(tileListRequest);

                }
            }

        }

        /// <summary>
        /// Undoes RequestCityTile and drops the container and any waiting attack. Bindables already
        /// taken from the tile keep their values.
        /// </summary>
        private void ClearCityTile()
        {
            if (isCityTile)
            {
                GameServer4X._tileListResponse -= OnTileListResponse;
                GameServer4X._onUpdatePlayerReports -= OnUpdatePlayerReports;
                GameServer4X._onUpdateDetailedTileInfo -= OnUpdateDetailedTileInfo;
                this.isCityTile = false;
                this.requestingCityTile = false;
                this.cityTileContainer = null;
                AttackNetworkBusy.Value = false;
            }
        }

        /// <summary>
        /// Every tile list response reaches this handler while it is subscribed, and the
        /// requestingCityTile flag filters out unrequested ones. The handler scans the full tiles
        /// for the city position. A match builds the container, updates the attack state, asks for
        /// the tile's detailed info, and opens any attack that is waiting.
        /// </summary>
        void OnTileListResponse(TileListResponse tileListResponse)
        {
            if (requestingCityTile)
            {
                Base city = BaseState.Instance.City;
                Coord cityPosition = new Coord();
                // The city location is cut down to int so it can be compared with integer tile
                // positions.
                cityPosition.x = (int)city.Location.x;
                cityPosition.y = (int)city.Location.y;

                int counter = tileListResponse.mapRegion.fullTiles.Count;
                for (int i = 0; i < counter; i++)
                {
                    TileData tileDef = tileListResponse.mapRegion.fullTiles[i];
                    if (tileDef != null)
                    {
                        if (tileDef.position.x == cityPosition.x && tileDef.position.y == cityPosition.y)
                        {
                            // A new one-by-one container replaces any earlier one each time the
                            // city tile matches.
                            this.cityTileContainer = new TileContainer(1, 1);
                            Tile tile = cityTileContainer.AddTile(tileDef, tileListResponse.mapRegion);
                            SetSubjugationAttackable();

                            // Min equals max on both axes, so the request covers exactly the city
                            // tile.
                            RequestDetailedTileInfo detailInfoRequest = new RequestDetailedTileInfo()
                            {
                                xMin = (int)tile.Location.x,
                                xMax = (int)tile.Location.x,
                                yMin = (int)tile.Location.y,
                                yMax = (int)tile.Location.y
                            };
                            GameServer4X.Send(detailInfoRequest);

                            // Reached only after ShowAttack. The squad selection for an attack
                            // opens only if the refreshed state says the tile can be attacked.
                            // Otherwise the busy flag is simply cleared.
                            if (AttackNetworkBusy.Value)
                            {
                                AttackNetworkBusy.Value = false;
                                if (Attackable.Value)
                                {
                                    DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_squad_selection, new SquadSelectDialogParameters(Tasks.Attack, tile, true)));
                                }
                            }
                        }
                    }
                }

                // Cleared even when no tile matched, so a later call can request again.
                requestingCityTile = false;
            }
        }

        private void OnUpdatePlayerReports(UpdatePlayerReports reportUpdate)
        {
            // Only reports of this one type trigger a new city tile request.
            if (reportUpdate.type == -1691325444)
            {
                RequestCityTile();
            }
        }


        /// <summary>
        /// Starts from "not attackable", unknown HP and a zero protection time. It overwrites these
        /// only when the container holds the city tile. AttackableToClear is always false for the
        /// city tile.
        /// </summary>
        void SetSubjugationAttackable()
        {
            bool attackable = false;
            int currentFieldHp = Grid.fieldHPUnknown;
            int totalFieldHp = Grid.fieldHPUnknown;
            long protectionTimeEnd = 0;

            if (this.cityTileContainer != null)
            {
                Vector2 cityPosition = BaseState.Instance.City.Location;
                // Looks the city tile up by the city location, cut down to int.
                Tile cityTile = cityTileContainer.GetTile((int)cityPosition.x, (int)cityPosition.y);
                if (cityTile != null)
                {
                    attackable = cityTile.IsAttackable(true);
                    // GenerateFieldHP returns the current HP and writes the total through its out
                    // argument.
                    currentFieldHp = cityTile.GenerateFieldHP(out totalFieldHp);
                    protectionTimeEnd = cityTile.ProtectionTimeEnd;

                }
            }

            this.Attackable.Value = attackable;
            this.AttackablePlot.Value = attackable;
            this.AttackableToClear.Value = false;
            this.CityTileFieldHP.Value = currentFieldHp;
            this.CityTileTotalFieldHP.Value = totalFieldHp;
            // A zero end time is still converted, and only the validity flag below marks it as
            // unset.
            this.ProtectionTimeEnd.Value = TimeUtils.FromUnixTime(protectionTimeEnd);
            this.ProtectionTimerValid.Value = protectionTimeEnd > 0;
        }

        /// <summary>
        /// Ignored until the city tile container exists. Only the entry at the city position
        /// updates the tile, and protection validity here comes from tile.IsProtected rather than
        /// from the end time being above zero.
        /// </summary>
        void OnUpdateDetailedTileInfo(UpdateDetailedTileInfo detailedInfo)
        {
            if (this.cityTileContainer != null)
            {
                //basically only need to update for city
                Base city = BaseState.Instance.City;
                for (int i = 0; i < detailedInfo.tiles.Count; i++)
                {
                    DetailedTileData tileData = detailedInfo.tiles[i];
                    if (tileData.position.x == (int)city.Location.x && tileData.position.y == (int)city.Location.y)
                    {
                        Tile tile = this.cityTileContainer.GetTile(tileData.position.x, tileData.position.y);
                        if (tile != null)
                        {
                            tile.RefreshDetailedTileInfo(tileData);
                            this.ProtectionTimeEnd.Value = TimeUtils.FromUnixTime(tile.ProtectionTimeEnd);
                            this.ProtectionTimerValid.Value = tile.IsProtected;
                        }
                    }
                }
            }
        }


        public void ShowBuild()
        {
            // Opens the building list dialog for this tile, passing this view.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_building_list, new CityBuildingListDialogParameters(this.Tile, this)));
        }

        public void ShowReward()
        {
            // Opens the reward dialog for this entity and tile.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_city_reward, new CityRewardDialogParameters() { m_entity = this.Item, m_tile = this.Tile, m_validator = null }));
        }

        public void ShowBallista()
        {
            // Opens the ballista dialog for this entity.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_ballista, new BallistaDialogParameters() { Entity = this.Item }));

        }

        public void ShowUpgradeBreakdown()
        {
            // Opens the upgrade breakdown dialog for this entity.
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_building_upgrade_breakdown, new EntityBreakdownParameters() { entity = this.Item }));
        }

        public void RequestHelp()
        {
            Entity entity = this.Item;
            // Passes the help request for this entity to EntityState.
            EntityState.Instance.RequestEntityHelp(entity);
        }

        /// <summary>
        /// Charges the player for the upgrade entry at index level, in instant or normal pricing.
        /// RequestBuild passes 1, RequestUpgrade passes the next level, and RequestDestroy passes
        /// 0. level must be a valid index into Upgrades.
        /// </summary>
        private void ProcessTransaction(int level, bool instant)
        {
            Entity entity = this.Item;
            EntityDefinition.Upgrade upgradeDef = entity.Definition.Upgrades[level];
            if (upgradeDef != null)
            {
                DictionaryWithDefault<Resources, int> resourceCosts = upgradeDef.GetResourceCosts(instant);
                PlayerState.me.ProcessTransaction(resourceCosts);
            }
        }

        public void OnBuildingCreatePressed(bool instant)
        {
            // The build is wrapped in an action so the speedup menu can run it later. When that
            // method returns true, the action is not run here.
            Action buildMarginalAction = () => RequestBuild(Item, instant);
            if (ShowSpeedupMenuIfBlocked(instant, buildMarginalAction))
                return;

            buildMarginalAction();
        }

        public void OnBuildingUpgradePressed(bool instant)
        {
            // Only a non-instant upgrade during active oversight asks for confirmation first. The
            // building's name label fills the message.
            if(IsOversightActive.Value && !instant) {
                Action upgradeAction = () => ConfirmBuildingUpgrade(instant);
                
                var title = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.OVERSIGHT_WARNING_DIALOGUE_TITLE);
                
                var text = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.OVERSIGHT_WARNIGN_DIALOGUE_DESCRIPTION);
                text.AddParameter(this.Labels[LabelTypes.Name].Value);
                
                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(text, title, upgradeAction);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));

            } else if (Item.Type == Entities.Castle && Item.NextLevel == GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold))
            {
                Action upgradeAction = () => ConfirmBuildingUpgrade(instant);
                
                var title = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.TELEPORT_CASTLE_LEVEL);
                title.AddParameter(GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold).ToString());
                
                var text = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.TELEPORT_THRESHOLD_TEXT);
                text.AddParameter(GameDefinitions.GlobalSettingAsInt(GlobalSettings.CastleLevelForAdvanceThreshold).ToString());
                
                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(text, title, upgradeAction);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_teleport_warning, parameters));
            }
            else
            {
                ConfirmBuildingUpgrade(instant);
            }
        }

        /// <summary>
        /// Shared end point for all three upgrade paths. It passes the upgrade through the same
        /// speedup check as build and destroy.
        /// </summary>
        private void ConfirmBuildingUpgrade(bool instant)
        {
            Action upgradeMarginalAction = () => RequestUpgrade(instant);
            if (ShowSpeedupMenuIfBlocked(instant, upgradeMarginalAction))
                return;

            upgradeMarginalAction();
        }


        /// <summary>
        /// Applies one unit of the instant-complete speedup to the running upgrade, then closes all
        /// dialogs.
        /// </summary>
        public void OnBuildingInstantCompletePressed()
        {
            Entity entity = this.Item;
            Speedup conversionSpeedup = new Speedup(Resources.InstantComplete);
            EntityState.Instance.RequestEntitySpeedup(entity.CurrentUpgrade, conversionSpeedup, 1, null);
            DialogSystem.Instance.CloseAllPages();
        }

        /// <summary>
        /// Obstructions and attackable entities are removed without the "are you sure" dialog.
        /// Every other building must be confirmed first.
        /// </summary>
        public void OnBuildingDestroyPressed(bool instant)
        {
            //bypass if entity is obstruction or attackable
            Entity entity = Item;
            if (entity.Definition.Placement == EntityPlacementTypes.Obstruction ||
                entity.Definition.Placement == EntityPlacementTypes.Attackable)
            {
                ConfirmBuildingDestroy(instant);
            }
            else
            {
                var title = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
                var text = new Lorsalio.Localisation.OptionallyLocalisedString(Strings.MENU_DEMOLISH_BUILDING_DETAIL);
                Action destroyAction = () => ConfirmBuildingDestroy(instant);

                ConfirmationDialogParameters parameters = new ConfirmationDialogParameters(text, title, destroyAction);
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, parameters));
            }
        }
        public void OpenOversightDetails()
        {
            // Opens the oversight details dialog for this entity.
            OversightDialogParameters parameter = new OversightDialogParameters(Item);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_oversight_details, parameter));
        }


        private void RequestUpgrade(bool instant)
        {
            // The costs are charged and the tile is set to Upgrading only after the inherited
            // request reports success. Level + 1 picks the upgrade entry for the next level.
            this.RequestEntityUpgrade(instant, (success) =>
            {
                if (success)
                {
                    Entity entity = Item;
                    ProcessTransaction(entity.Level + 1, instant);
                    Tile.SetBuilding(entity, CityTile.State.Upgrading);
                    DialogSystem.Instance.CloseAllPages();
                }
            });
        }

        private void ConfirmBuildingDestroy(bool instant)
        {
            // Destroy uses the same speedup check as build and upgrade before anything is charged.
            Action destructionMarginalAction = () => RequestDestroy(Item, instant);
            if (ShowSpeedupMenuIfBlocked(instant, destructionMarginalAction))
                return;

            destructionMarginalAction();
        }

        private void RequestDestroy(Entity entity, bool instant)
        {
            // The skip cost is charged only for an instant destroy. On success, upgrade entry 0 is
            // charged at normal pricing, then removal is requested and the tile is set to
            // Removing.
            StoreBundleState.Instance.TryProcessTransaction(instant ? this.SkipCost.Value : null, (bool success, bool wentToStore) =>
            {
                if (success)
                {
                    ProcessTransaction(0, false);
                    EntityState.Instance.RequestEntityRemoval(entity, instant);
                    Tile.SetBuilding(entity, CityTile.State.Removing);
                    DialogSystem.Instance.CloseAllPages();
                    WaitingForDemolish.Value = true; // HACK to prevent sudden square reset on destroy
                }
            });
        }

        private void RequestBuild(Entity entity, bool instant)
        {
            // A real entity goes through the upgrade path instead. That means a build press on a
            // placed building passes the speedup check again in ConfirmBuildingUpgrade.
            if (!entity.IsFake)
            {
                OnBuildingUpgradePressed(instant);
                return;
            }

            // For a fake entity, after payment a new level-0 entity of the same type is made at
            // the tile's location and sent as an upgrade, and the tile is set to Building.
            StoreBundleState.Instance.TryProcessTransaction(instant ? this.SkipCost.Value : null, (bool success, bool wentToStore) =>
            {
                if (success)
                {
                    ProcessTransaction(1, instant);
                    Entity newEntity = new Entity(entity.Definition.Type, this.Tile.Location, 0);
                    EntityState.Instance.RequestEntityUpgrade(newEntity, instant);
                    Tile.SetBuilding(newEntity, CityTile.State.Building);
                    DialogSystem.Instance.CloseAllPages();
                }
            });
        }
    }
}
