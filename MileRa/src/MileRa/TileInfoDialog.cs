/*
 * Drives the map tile info panel. It loads a tile, recomputes a set of boolean bindings that
 * enable or show the panel's actions, and turns button presses into confirmation dialogs,
 * follow-up pages or server commands. RefreshTileView is the hub: it runs on enable, on tile
 * selection, and when map tiles or bases change, and it calls SetUpDetailedBinders and
 * UpdateBookmarkBinding. Some fields it writes, such as the shield warnings, the monument teleport
 * flag and the bookmark location, are read later by the attack, bookmark and teleport-cancel
 * handlers. Those handlers therefore act on the state left by the last refresh.
 */
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Lorsalio;
using Lorsalio.Extensions;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Server;
using Lorsalio.Localisation;
using UnityEngine.UI;
using OptionallyLocalisedString = Lorsalio.Localisation.OptionallyLocalisedString;
namespace MileRa
{
    /// <summary>
    /// Handles a tile info dialog. Currently is represents the object you click when opening the map.
    /// Sets up bindings for the tile info dialog page
    /// </summary>

    public class TileInfoDialog : LightweightTileInfo
    {
        /// <summary>
        /// Supplies the monument state read by SetUpMonumentButtons; when its item is null, all
        /// three monument button bindings are turned off.
        /// </summary>
        [SerializeField]
        private MonumentView monumentView;
        #region Attributes
        //tile data
        private bool warnAboutPVPShieldRemovalLandOnly = false;
        /// <summary>
        /// This and the land-only flag above are set in RefreshTileView when a player outside the
        /// viewer's alliance owns the target while the viewer is under new-player protection.
        /// PreWarnAttackTile reads the flag that matches the attack kind.
        /// </summary>
        private bool warnAboutPVPShieldRemovalObjective = false;

        //Monument Teleport Hackey Stuff
        private bool cancelableMonumentTeleport = false;

        /// <summary>
        /// When non-empty, AttackTile shows this text as the body of a confirmation before the
        /// squad picker opens; it is set through the WarningString setter.
        /// </summary>
        private string warningString = null;

        /// <summary>
        /// Location of the viewed tile, rebuilt on each refresh and null when the tile is invalid;
        /// BookmarkTile and UpdateBookmarkBinding both use it.
        /// </summary>
        private BookmarkDataTypeLocation locationBookmark;
        /// <summary>
        /// Read from the parent page in OnEnable; it is null when the page carries parameters of
        /// another type, and then no tile is loaded on enable.
        /// </summary>
        private TileInfoDialogParameters pageParameters;
        #endregion Getters/Setters

        /// <summary>
        /// Set once OnTileSelected adds a map selection, so OnDisable removes only a selection that
        /// this dialog placed.
        /// </summary>
        private bool selectionAdded = false;

        /// <summary>
        /// If true, the selection displayed on the map will be removed when the selected tile is no longer selected
        /// </summary>
        [SerializeField]
        protected bool removeTileSelectionOnDisable = true;

        /// <summary>
        /// Bundles the target tile and the land-only flag so they can travel as one object through
        /// the dialog callbacks to ConfirmAttack, which unboxes it.
        /// </summary>
        private struct AttackOptions
        {
            public Tile tile;
            public bool attackLandOnly;
        }

        #region Unity Callbacks

        /// <summary>
        /// OnDisable removes exactly these subscriptions, so a disabled dialog stops refreshing on
        /// map, base and bookmark events.
        /// </summary>
        private void OnEnable()
        {
            MapData.onTilesChanged += OnTileChangedBasic;
            MapData.onTilesChangedDetailed += OnTileChangedDetailed;
            BaseState._onUpdateBaseStates += OnBaseUpdated;
            BookmarkState.BookmarksUpdated += UpdateBookmarkBinding;
            // Requires a GuiPage on this object or one of its ancestors; without one, reading
            // PageParameters here would throw.
            var dialogParams = gameObject.GetComponentInParent<GuiPage>().PageParameters;
            pageParameters = dialogParams as TileInfoDialogParameters;
            if (pageParameters != null)
            {
                // Fetches the live tile from the main container by the parameter coordinates
                // instead of using the stored tile, so the view starts from current map data.
                Tile tile = MapData.MainTileContainer.GetTile(pageParameters.tileData.X, pageParameters.tileData.Y); ;
                if (refreshTileOnEnable)
                {
                    RefreshTileView(tile);
                }
            }
            // Registers OnTileSelected so that picking another tile while the dialog is open
            // refreshes it in place.
            ContextUIManager.Instance.ContextEnable.Add(OnTileSelected);

        }

        /// <summary>
        /// Starts with an empty handler so it can be raised with no subscribers and no null check;
        /// ShowLandDataPage raises it with the new land-page flag.
        /// </summary>
        public static event System.Action<bool> _onShowLandInfo = _ => { };

        #endregion Unity Callbacks

        #region Bindings

        /// <summary>
        /// Write-only properties like this one forward a value into the matching bindable, so
        /// callers can set it without reading it.
        /// </summary>
        public bool SetVirtualObjectiveSelected
        {
            set { VirtualObjectiveSelected.Value = value; }
        }

        public bool SetShowRewards
        {
            set { ShowRewards.Value = value; }
        }

        public string WarningString
        {
            set { warningString = value; }
        }
        #endregion Getters/Setters
        /// <summary>
        /// The bindables below are recomputed by RefreshTileView and SetUpMonumentButtons, and the
        /// UI enables or shows actions from them.
        /// </summary>
        public readonly Bindable<bool> ValidArkTarget = new Bindable<bool>();
        public readonly Bindable<bool> AllowLandPageNavigation = new Bindable<bool>();
        public readonly Bindable<bool> Bookmarkable = new Bindable<bool>();
        public readonly Bindable<bool> ContainsOwnArk = new Bindable<bool>();
        public readonly Bindable<bool> AllowAttackLandOnly = new Bindable<bool>();

        #region Monument binding support new

        public readonly Bindable<bool> Abandonable = new Bindable<bool>();

        public readonly Bindable<bool> CanReturnDarkShrineSquad = new Bindable<bool>();
        public readonly Bindable<bool> CanDonateToMonument = new Bindable<bool>();
        public readonly Bindable<bool> CanViewDonationLog = new Bindable<bool>();
        public readonly Bindable<bool> CanUpgradeMonument = new Bindable<bool>();
        public readonly Bindable<bool> SufficientReign = new Bindable<bool>();
        public readonly Bindable<bool> CanCancelTeleport = new Bindable<bool>();

        public readonly Bindable<bool> VirtualObjectiveSelected = new Bindable<bool>();
        public readonly Bindable<bool> ShowRewards = new Bindable<bool>();

        #endregion
        private void OnDisable()
        {
            MapData.onTilesChanged -= OnTileChangedBasic;
            MapData.onTilesChangedDetailed -= OnTileChangedDetailed;
            BaseState._onUpdateBaseStates -= OnBaseUpdated;
            BookmarkState.BookmarksUpdated -= UpdateBookmarkBinding;
            ContextUIManager.Instance.ContextEnable.Remove(OnTileSelected);

            // Drops the viewed tile; OnEnable loads a tile again only when refreshTileOnEnable is
            // set.
            tileView.Item = null;

            // Removes the map selection only when this dialog added one and the serialized flag
            // allows it.
            if(selectionAdded && removeTileSelectionOnDisable)
                MapView.Instance.RemoveSelection(false);
        }

        #region Page Methods

        /// <summary>
        /// Set up all the binding for this page. This method exists so that if the player is viewing the dialog and new data comes in we can
        /// re-set up the binding.
        /// </summary>
        public override void RefreshTileView(Tile tile)
        {   
            // Refresh fills tileView first, and every line below reads tileView.Item, so this call
            // must stay at the top.
            Refresh(tile);
            if (tileView.Item.Valid)
                locationBookmark = new BookmarkDataTypeLocation(tileView.Item.X, tileView.Item.Y);
            else
                locationBookmark = null;

            Entities building = tileView.Item.BuildingType;
            bool ownTile = tileView.Item.PlayerId == PlayerState.me.PlayerId;
            // Starts from the tile view's reign cost; the block below adds the cost of the base's
            // next map building level when that level is defined.
            int goldCost = (int)tileView.ReignCost;

            ContainsOwnArk.Value = (building == Entities.Ark && ownTile);
            AllowAttackLandOnly.Value = GameDefinitions.Entities[building].AllowAttackLandOnly;
            // A valid ark target needs the tile marked Mine and a building that the base rules
            // accept as an ark destination.
            ValidArkTarget.Value = tile.OccupiedBy == TileStates.Mine && MileRa.Base.IsValidArkDestination(building);

            // Only valid, empty tiles owned by the viewer can be abandoned.
            Abandonable.Value = (ownTile && building == Entities.None && tileView.Item.Valid);

            if (Base.Value != null)
            {
                var squadIds = Base.Value.OwnedSquadIds;
                // The return-squad button needs exactly one squad owned by the base;
                // ReturnStoredUnitFromBase enforces the same count.
                CanReturnDarkShrineSquad.Value = (squadIds.Count == 1);

                // If we are refreshing the page because the building has been upgraded, set the correct cost.
                if (Base.Value.Definition.MapBuildings.ContainsKey(Base.Value.UpgradeLevel))
                    goldCost += Base.Value.Definition.MapBuildings[Base.Value.UpgradeLevel].ReignCost;
            }

            // Calls the four detailed setup steps before CurrentTileInfoType is read below.
            SetUpDetailedBinders();

            int maxReign = GameDefinitions.Resources[Resources.Reign].MaxAmount;
            int currentReign = PlayerState.me.GetResourceCurrentAmount(Resources.Reign);
            int availableReign = maxReign - currentReign;
            // Example: a ReignCost of 3 plus a next level costing 5 gives goldCost 8. With a
            // maximum of 20 and 14 held, 6 is available, so SufficientReign is false. The cost is
            // compared against the room left under the cap, not against the reign held.
            SufficientReign.Value = (goldCost <= availableReign);

            AllowLandPageNavigation.Value = (CurrentTileInfoType == TileInfoType.VirtualObjective);

            // The land page is hidden for objectives and virtual objectives and shown for every
            // other tile type.
            ShowLandPage.Value = !(CurrentTileInfoType == TileInfoType.VirtualObjective || CurrentTileInfoType == TileInfoType.Objective);
            ShowLandPage.MarkChanged();

            // Must run after locationBookmark is set at the top of this method, because the check
            // looks up that location.
            UpdateBookmarkBinding();
            tileView.CheckMonumentBuildValidity();

            // A land-only attack warns when the tile has an owner, Allied is false and the viewer
            // has new-player protection. The objective flag below checks the base's owner instead
            // and is false when the tile has no base.
            warnAboutPVPShieldRemovalLandOnly = (!string.IsNullOrEmpty(tile.PlayerId)
                && Allied.Value == false && PlayerState.me.IsUnderNewPlayerProtection);

            if (tile.TileBase != null)
            {
                // Membership is checked for the base's owner, who may differ from the tile owner
                // used by the land-only flag.
                bool alliedTile = AllianceData.IsAllianceMember(PlayerState.me.AllianceId, tile.TileBase.playerId);
                warnAboutPVPShieldRemovalObjective = (!string.IsNullOrEmpty(tile.TileBase.playerId)
                    && alliedTile == false && PlayerState.me.IsUnderNewPlayerProtection);
            }
            else
            {
                warnAboutPVPShieldRemovalObjective = false;
            }

            // Cancelling is offered only while the tile is teleporting to or from a location.
            if (tile.TeleportingTo || tile.TeleportingFrom)
            {
                // An alliance lord can cancel an allied teleport that lands in the monument
                // teleport area or involves the monument itself. Otherwise, the owner can cancel
                // their own teleport when its type is non-zero. This flag also chooses the
                // teleport type that ConfirmCancelTeleport sends.
                cancelableMonumentTeleport = (Allied.Value && PlayerState.me.IsAllianceLord() && 
                    (MonumentState.Instance.IsLocationWithinMonumentTeleportLocation(tile.Location) || tile.BuildingType == Entities.Monument));
                CanCancelTeleport.Value = cancelableMonumentTeleport? cancelableMonumentTeleport :
                    ownTile && PlayerState.me.TeleportingInfo != null && PlayerState.me.TeleportingInfo.teleportType != 0;
            }
            else
            {
                CanCancelTeleport.Value = false;
            }
        }

        protected override void SetUpDetailedBinders()
        {
            // Rerun by RefreshTileView and by ShowLandDataPage after ShowLandPage changes.
            SetUpTileInfoType();
            SetUpSiegability();
            SetUpMonumentButtons();
            SetUpAttackbility();
        }

        protected void SetUpMonumentButtons()
        {
            if( monumentView.Item != null )
            {
                // Monument actions need the tile to hold a monument and Allied to be true.
                bool isMonument = (tileView.Building.Value == Entities.Monument && Allied.Value);

                // Example: SoulDonation on an allied monument enables donating but not the log or
                // the upgrade; AllGuardiansDefeated enables both the log and the upgrade.
                bool isMonumentDonationState = (monumentView.State.Value == MonumentStates.ResourceDonation || monumentView.State.Value == MonumentStates.SoulDonation);

                bool isMonumentGuardianState = (monumentView.State.Value == MonumentStates.Guardian || monumentView.State.Value == MonumentStates.GuardianDefeated
                    || monumentView.State.Value == MonumentStates.AllGuardiansDefeated);

                bool monumentCapMet = (monumentView.State.Value == MonumentStates.AllGuardiansDefeated);

                CanDonateToMonument.Value = isMonument && isMonumentDonationState;

                CanViewDonationLog.Value = isMonument && isMonumentGuardianState;

                CanUpgradeMonument.Value = isMonument && monumentCapMet;
            }
            else
            {
                CanDonateToMonument.Value = false;
                CanViewDonationLog.Value = false;
                CanUpgradeMonument.Value = false;
            }
        }

        public void ViewAllianceDialogueClose()
        {
            // This handler and the two below it hide the tile overlay only when the player data
            // they rely on exists; otherwise the overlay stays open.
            if(Player.Value != null && Player.Value.Alliance != null)
                OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);
        }

        public void ViewPlayerDialogueClose()
        {
            if (Player.Value != null)
                OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);
        }

        public void ViewSubjugatorDialogueClose()
        {
            if (Player.Value != null && Player.Value.Subjugator != null)
                OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);
        }

        #endregion Page Methods

        #region JSON Command Methods

        public void ShowBattleHistory()
        {
            // Passes the tile shown now to the battle history page.
            BattleHistoryDialogParameters parameters = new BattleHistoryDialogParameters(tileView.Item);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_battle_history, parameters));
        }

        /// <summary>
        /// Releases a land tile
        /// </summary>
        public void ReleaseLand()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.RELEASE_LAND);
            // The coordinates are copied into a local now, so the confirmation sends the location
            // shown when the prompt opened, even if the dialog later refreshes to another tile.
            Coord landLocation = new Coord();
            landLocation.x = (int)tileView.Location.Value.x;
            landLocation.y = (int)tileView.Location.Value.y;
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmReleaseLand(landLocation));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmReleaseLand(Coord landLocation)
        {
            // Sent only from the confirmation callback in ReleaseLand.
            InitiateReleaseLand command = new InitiateReleaseLand();
            command.location = landLocation;
            GameServer4X.Send(command);

        }

        public void CancelReleaseLand()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.CANCEL_MAP_LAND_RELEASE);
            Coord landLocation = new Coord();
            landLocation.x = (int)tileView.Location.Value.x;
            landLocation.y = (int)tileView.Location.Value.y;
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmCancelReleaseLand(landLocation));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmCancelReleaseLand(Coord landLocation)
        {
            RequestCancelReleaseLand command = new RequestCancelReleaseLand();
            command.location = landLocation;
            GameServer4X.Send(command);
        }

        private string GenerateBookmarkName()
        {
            // Example: player name P, base name B and a tile at 12, 34 give "P B [12, 34]". With
            // no player the result is "B [12, 34]", and with no base the tile's name label takes
            // the place of B.
            string nameText = string.Empty;
            if (Player.Value != null)
                nameText = Player.Value.Name + " ";

            if (Base.Value != null)
                nameText += Base.Value.GetName();
            else
            {
                nameText += (string)tileView.Labels[LabelTypes.Name];
            }

            nameText += " " + "[" +  tileView.Item.X + ", " + tileView.Item.Y + "]";

            return nameText;
        }

        public void BookmarkTile()
        {
            // Does nothing when Bookmarkable is false, meaning the tile is invalid or already
            // bookmarked.
            if (Bookmarkable.Value && locationBookmark != null)
            {
                var bookmarkName = GenerateBookmarkName();
                MonoSingleton<BookmarkState>.Instance.PromptAddBookmark(locationBookmark, bookmarkName);
            }
        }

        public void UpdateBookmarkBinding()
        {
            // Also runs on BookmarkState.BookmarksUpdated, so the button turns off once this
            // location gains a bookmark.
            Bookmarkable.Value = tileView.Item.Valid && !MonoSingleton<BookmarkState>.Instance.HasBookmark(locationBookmark);
        }

        public void ShowTeleportDialog()
        {
            TeleportDialogParameters teleportParams = new TeleportDialogParameters(tileView.Item);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_teleport, teleportParams));
        }

        public void ShowTileUnitDetailsDialog(int tab)
        {
            // The integer from the UI is cast straight to a tab value with no range check.
            TileUnitDetailsDialog.ManoeuvreTypes tabType = (TileUnitDetailsDialog.ManoeuvreTypes)tab;
            TileUnitDetailsDialogParameters testParams = new TileUnitDetailsDialogParameters(tabType, tileView.Item);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_tile_unit_details, testParams));
        }

        /// <summary>
        /// Attack a land tile
        /// </summary>
        public void AttackLand()
        {
            // Stops before any warning or squad selection when the player-state shield or
            // entrenchment check returns true.
            if (MonoSingleton<PlayerState>.Instance.CheckForShieldOrEntrenchment())
                return;

            PreWarnAttackTile(attackLandOnly: true);
        }

        /// <summary>
        /// Attack a building/object
        /// </summary>
        /// 
        public void AttackObjective()
        {
            // Raid bosses need an alliance; without one, the alliance-required page opens instead
            // of an attack.
            if (tileView.Building.Value == Entities.RaidBoss && PlayerState.me.Alliance == null)
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_alliance_required));
            else
            {
                PreWarnAttackTile();
            }
        }

        private void PreWarnAttackTile(bool attackLandOnly = false)
        {
            // Picks the warning flag for this attack kind. When it is set, the confirmation calls
            // AttackTile with showingPreWarning true; otherwise AttackTile runs at once.
            if ((attackLandOnly && warnAboutPVPShieldRemovalLandOnly)
                || (!attackLandOnly && warnAboutPVPShieldRemovalObjective))
            {
                OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.NEW_PLAYER_PVP_WARNING_DESC);
                OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.NEW_PLAYER_PVP_WARNING_TITLE);
                var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                    () => AttackTile(attackLandOnly, true));
                DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
            }
            else
                AttackTile(attackLandOnly);
        }

        private void AttackTile(bool attackLandOnly, bool showingPreWarning = false)
        {
            AttackOptions attackOptions = new AttackOptions();
            attackOptions.tile = tileView.Item;
            attackOptions.attackLandOnly = attackLandOnly;
            // Debris towers show the ascension warning, a non-empty warningString shows a generic
            // confirmation, and any other tile goes straight to squad selection. Every path ends
            // in ConfirmAttack.
            if (tileView.Building.Value == Entities.DebrisTower)
            {
                // Requires Base.Value for a debris tower; showActivePrompt is true only when the
                // tile is protected and the base subtype equals the dormant debris tower value.
                var showActivePrompt = tileView.IsProtected && Base.Value.SubType == GameDefinitions.BaseSubTypeValues[BaseSubTypes.DebrisTowerDormant];
                AscensionWarningDialogParameters warningParams =
                new AscensionWarningDialogParameters(Base.Value, tileView.AdjacentToLinkableLand.Value, showActivePrompt, (o) =>
                {
                    ConfirmAttack(o);
                }, attackOptions);

                // When reached from the PvP warning's confirmation, the page is enqueued instead
                // of shown directly; the same rule applies to the generic confirmation below.
                if (showingPreWarning)
                {
                    DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_ascension_warning, warningParams));
                }
                else
                {
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_ascension_warning, warningParams));
                }

            }
            else if (!string.IsNullOrEmpty(warningString))
            {
                OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.TILE_ATTACK_WARNING_TITLE);
                OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(warningString, false);

                var confirm = new ConfirmationDialogParameters(bodyLocalisationString, titleLocalisationString,
                    ConfirmAttack, attackOptions);
                if (showingPreWarning)
                {
                    DialogSystem.Instance.EnqueuePage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
                }
                else
                {
                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
                }

            }
            else
            {
                ConfirmAttack(attackOptions);
            }
        }

        private void ConfirmAttack(object options)
        {
            // Unboxing throws InvalidCastException for any other object; both callers pass
            // AttackOptions.
            AttackOptions attackOptions = (AttackOptions)options;
            SquadSelectDialogParameters squadParameters =
                new SquadSelectDialogParameters(Tasks.Attack, attackOptions.tile, attackOptions.attackLandOnly);
            // Attacks end here with the squad selection page, and the land-only flag carries the
            // attack kind into it.
            DialogSystem.Instance.EnqueuePageAfterCurrent(new GuiPageData(GuiPageIdentifier.s_dialog_squad_selection, squadParameters));
        }

        /// <summary>
        /// Reinforce a building/object/land tile
        /// </summary>
        public void ReinforceTile()
        {
            // Treated as a land reinforcement for land or building tiles, or whenever the land
            // page is showing.
            bool landReinforce = (CurrentTileInfoType.Value == TileInfoType.Land || CurrentTileInfoType.Value == TileInfoType.Building || ShowLandPage.Value);
            SquadSelectDialogParameters squadParameters =
                new SquadSelectDialogParameters(Tasks.Reinforce, tileView.Item, landReinforce);
            DialogSystem.Instance.EnqueuePageAfterCurrent(new GuiPageData(GuiPageIdentifier.s_dialog_squad_selection, squadParameters));
        }

        /// <summary>
        /// Order the stationed dark shrine unit to return to city
        /// </summary>
        public void ReturnStoredUnitFromBase()
        {
            if (Base.Value != null)
            {
                // Only dark shrines take this path; for any other base type the method does
                // nothing.
                if (Base.Value.Type == Entities.DarkShrine)
                {
                    List<string> squadIds = Base.Value.OwnedSquadIds;
                    // Exactly one squad is required. With zero or several, the asserts report
                    // which case occurred and the method returns without a prompt.
                    if (squadIds.Count != 1)
                    {
                        HLAssert.True((squadIds.Count < 2), "Attempting to return a squad from a dark shrine when there is more than 1 squad housed there",
                            "Assert");

                        HLAssert.True((squadIds.Count > 0), "Attempting to return a squad from a dark shrine when there is less than 1 squad housed there",
                            "Assert");

                        return;
                    }

                    OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.MENU_CONFIRM_CANCEL_SQUAD);
                    OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
                    var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                        () =>
                        {
                            // The captured squadIds list is read when the player confirms;
                            // clearing the binding disables the button once the request is made.
                            MonoSingleton<SquadState>.Instance.RequestSquadCancelAction(MonoSingleton<SquadState>.Instance.Squads[squadIds[0]]);
                            CanReturnDarkShrineSquad.Value = false;
                        });

                    DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
                }
            }
        }

        /// <summary>
        /// Demolishes the base
        /// </summary>
        public void DemolishBase()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.MENU_DEMOLISH_BASE_DETAIL);
            // Requires the tile to have a base; its id is captured now for the confirmation.
            string baseId = tileView.Item.TileBase.baseId;
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmDemolish(baseId));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmDemolish(string baseId)
        {
            RequestDemolishBase command = new RequestDemolishBase();
            command.baseId = baseId;
            GameServer4X.Send(command);
        }

        public void CancelDemolish()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.CANCEL_MAP_BUILDING_DEMOLISH);
            Coord baseLocation = new Coord();
            baseLocation.x = (int)tileView.Location.Value.x;
            baseLocation.y = (int)tileView.Location.Value.y;
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmCancelDemolish(baseLocation));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmCancelDemolish(Coord baseLocation)
        {
            RequestCancelDemolishBase command = new RequestCancelDemolishBase();
            command.position = baseLocation;

            GameServer4X.Send(command);
        }

        /// <summary>
        /// Build base at location tileData.
        /// </summary>
        public void BuildBase()
        {
            // Passes the tile together with the current ViableMonumentBuildTarget value.
            MapBaseListDialogParameters parameters = new MapBaseListDialogParameters(tileView.Item, tileView.ViableMonumentBuildTarget.Value);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_map_base_list, parameters));
        }

        public void CancelBuild()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.CANCEL_MAP_BUILDING_BUILD);
            Coord baseLocation = new Coord();
            baseLocation.x = (int)tileView.Location.Value.x;
            baseLocation.y = (int)tileView.Location.Value.y;
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmCancelBuild(baseLocation));
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmCancelBuild(Coord baseLocation)
        {
            RequestCancelBuildBase command = new RequestCancelBuildBase();
            command.position = baseLocation;

            GameServer4X.Send(command);
        }

        public void CancelTeleport()
        {
            OptionallyLocalisedString bodyLocalisationString = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);
            OptionallyLocalisedString titleLocalisationString = new OptionallyLocalisedString(Strings.CANCEL_MAP_TELEPORT_BASE);
            var confirm = new ConfirmationDialogParameters(titleLocalisationString, bodyLocalisationString,
                () => ConfirmCancelTeleport());
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_confirmation, confirm));
        }

        private void ConfirmCancelTeleport()
        {
            RequestCancelTeleport command = new RequestCancelTeleport();
            // When a monument teleport is cancellable, a fixed constant is sent as the type.
            // Otherwise the player's own teleport type is sent, or None when the player has no
            // teleport info.
            command.teleportType = cancelableMonumentTeleport ? -385060984 :
                PlayerState.me.TeleportingInfo != null ? PlayerState.me.TeleportingInfo.teleportType :
                (int)Teleports.None;

            GameServer4X.Send(command);
        }

        #endregion JSON Command Methods

        #region Events

        private void OnTileSelected(GameObject tileGameObject, bool invokeGlobals)
        {
            // Selections without a SimpleTileView component are ignored.
            SimpleTileView simpleTileView = tileGameObject.GetComponent<SimpleTileView>();
            if (simpleTileView != null)
            {
                // Reads the tile from the main container by the view's coordinates, so the refresh
                // uses current map data.
                Tile tile = MapData.MainTileContainer.GetTile(simpleTileView.Tile.X, simpleTileView.Tile.Y); 
                RefreshTileView(tile);

                if (simpleTileView.transform != null)
                {
                    // Selection radius: the viewer's own catapult uses the global catapult range
                    // setting, other large buildings use 1, and everything else uses 0.
                    float radius = 0;
                    if (simpleTileView.Tile.BuildingType == Entities.Catapult &&
                        simpleTileView.Tile.PlayerId == PlayerState.me.PlayerId)
                        radius = GameDefinitions.GlobalSettingAsFloat(GlobalSettings.CatapultBaseTileRange);
                    else if (simpleTileView.Tile.IsLargeBuilding)
                        radius = 1;

                    MapView.Instance.AddSelection(simpleTileView, radius);
                    MapView.Instance.PulseLinkedMapTiles(simpleTileView);
                    // Recorded so that OnDisable removes this selection.
                    selectionAdded = true;
                }
            }
        }


        /// <summary>
        /// Refreshes when the changed region covers the viewed tile, then asks the server for
        /// detailed info on that tile alone, with min and max equal. The detailed handler below
        /// only refreshes, so it sends no further request.
        /// </summary>
        private void OnTileChangedBasic(MapData tileData, Lorsalio.Grid.Region region)
        {   
            //If the tile being viewed is that which has been updated, we refresh the page
            if (region.Contains((int)tileView.Location.Value.x, (int)tileView.Location.Value.y))
            {
                Tile tile = MapData.MainTileContainer.GetTile(tileView.Item.X, tileView.Item.Y);
                RefreshTileView(tile);
                var command = new RequestDetailedTileInfo() { xMax = tileView.Item.X, xMin = tileView.Item.X, yMax = tileView.Item.Y, yMin = tileView.Item.Y };
                GameServer4X.Send(command);
            }
        }

        private void OnTileChangedDetailed(MapData tileData, Lorsalio.Grid.Region region)
        {
            //If the tile being viewed is that which has been updated, we refresh the page
            if (region.Contains((int)tileView.Location.Value.x, (int)tileView.Location.Value.y))
            {
                Tile tile = MapData.MainTileContainer.GetTile(tileView.Item.X, tileView.Item.Y);
                RefreshTileView(tile);
            }
        }

        /// <summary>
        /// Matches incoming bases against the viewed base by server id. The first match refreshes
        /// from the map tile, or logs an error when no tile exists there, and then the loop ends
        /// because the break sits in the match block after the if/else.
        /// </summary>
        void OnBaseUpdated(UpdateBaseStates baseStates)
        {
            if (Base.Value != null)
            {
                foreach(Lorsalio.Server.Base b in baseStates.bases)
                if (Base.Value.ServerId == b.baseId)
                {
                    Tile tile = MapData.MainTileContainer.GetTile(tileView.Item.X, tileView.Item.Y);
                    if (tile != null)
                        RefreshTileView(tile);
                    else
                        HLOutput.LogError(string.Format("Attempting to refresh tile info dialog OnBaseUpdated, no tile was found at location {0}", new Vector2(tileView.Item.X, tileView.Item.Y)));
                        break;
                }
            }
        }

        #endregion Events

        public void DeployArk()
        {
            // Runs the same shield or entrenchment check as AttackLand before ark selection opens.
            if (MonoSingleton<PlayerState>.Instance.CheckForShieldOrEntrenchment())
                return;

            ArkSelectDialogParameters arkParameters = new ArkSelectDialogParameters(tileView.Item);
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_ark_selection, arkParameters));
        }

        /// <summary>
        /// Sends a deploy-ark command that moves the ark on this tile, identified by its base
        /// server id, to the player's city, then closes the overlay. Requires Base.Value to be
        /// non-null.
        /// </summary>
        public void ReturnArkToBase()
        {
            string baseId = Base.Value.ServerId;
            Vector2 baseLocation = BaseState.Instance.City.Location;
            Coord location = new Coord();
            // Rounds to the nearest whole tile; for example, 10.6 becomes 11.
            location.x = Mathf.RoundToInt(baseLocation.x);
            location.y = Mathf.RoundToInt(baseLocation.y);

            RequestDeployArk command = new RequestDeployArk();
            command.arkId = baseId;
            command.location = location;
            GameServer4X.Send(command);
            OverlaySystem.Instance.HidePage(GuiPageIdentifier.s_overlay_map_tile_info);

        }

        public void ShowMonumentDonateDialog()
        {
            DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_monument_donate));
        }

        /// <summary>
        /// Rebuilds the detailed bindings for the new page mode, then raises _onShowLandInfo with
        /// the flag.
        /// </summary>
        public void ShowLandDataPage(bool show)
        {
            ShowLandPage.Value = show;            
            SetUpDetailedBinders();
            _onShowLandInfo(show);
        }
    }
}
