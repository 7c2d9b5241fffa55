/*
 * Shows the squads stationed at or heading for land, sorted into four tabs: friendly attacks,
 * enemy attacks, incoming reinforcements and current reinforcements. OnShow copies the tile's
 * three squad lists into private caches and works out whether the land is allied. In single-tile
 * mode the requested tab is filtered from those caches at once. In owned-land mode a request goes
 * out for all owned tiles, and UpdateOwnedTilesSquadData replaces the caches when the update event
 * fires. Each MoveTo method sets CurrentTab and fills CurrentSquadList with the cached squads that
 * pass its filter, or with null when that cache is null.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    public class TileUnitDetailsDialog : GuiPageContent
    {
        public enum ManoeuvreTypes
        {
            IncomingFriendlyAttacks,
            IncomingEnemyAttacks,
            IncomingReinforcements,
            CurrentReinforcements,
        }

        public enum ViewTypes
        {
            OwnedLand,
            SingleTile,
        }

        public readonly Bindable<ManoeuvreTypes> CurrentTab = new Bindable<ManoeuvreTypes>(ManoeuvreTypes.CurrentReinforcements); // The current tab that is being viewed
        public readonly Bindable<ViewTypes> CurrentViewMode = new Bindable<ViewTypes>(ViewTypes.OwnedLand); // Either singular view or owned land view
        public readonly Bindable<Tile> TileData = new Bindable<Tile>(); // The data for the tile being viewed

        public readonly Bindable<string> PlayerId = new Bindable<string>();

        public readonly Bindable<List<DetailedTileSquad>> CurrentSquadList = new Bindable<List<DetailedTileSquad>>();
        public readonly Bindable<bool> AlliedLand = new Bindable<bool>(false);

        /// <summary>
        /// These are private copies that each owned-land update replaces whole. A null cache gives
        /// its tab a null list rather than an empty one.
        /// </summary>
        private List<DetailedTileSquad> reinforcements;
        private List<DetailedTileSquad> incomingReinforcements;
        private List<DetailedTileSquad> incomingAttacks;

        public TileUnitDetailsDialog()
        {
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            // Reset first so that a dialog opened with no parameters or with an invalid tile is
            // not left marked allied from an earlier showing.
            AlliedLand.Value = false;

            if (parameters != null)
            {
                // Registered only when parameters are given, while OnHide always removes it.
                GameServer4X._onUpdateTileSquadDataForOwnedTiles += UpdateOwnedTilesSquadData; // Register for receiving incoming tile squad data updates

                var tileParams = parameters as TileUnitDetailsDialogParameters; // Get the paremter that were passed in
                CurrentViewMode.Value = tileParams.viewMode; // Set the dialog to either owned land view or single tile view
                PlayerId.Value = tileParams.playerId;

                TileData.Value = tileParams.tileData; // Get the tile details from the parameters on this page
                if (TileData.Value != null && TileData.Value.Valid)
                {
                    reinforcements = TileData.Value.ReinforcementSquads == null ? null : new List<DetailedTileSquad>(TileData.Value.ReinforcementSquads);
                    incomingReinforcements = TileData.Value.IncomingReinforcingSquads == null ? null : new List<DetailedTileSquad>(TileData.Value.IncomingReinforcingSquads);
                    incomingAttacks = TileData.Value.IncomingAttackingSquads == null ? null : new List<DetailedTileSquad>(TileData.Value.IncomingAttackingSquads);

                    bool ourTile = TileData.Value.PlayerId == PlayerState.me.PlayerId;
                    // Allied means the tile is ours, belongs to a member of our alliance, or is
                    // held by our vassal.
                    AlliedLand.Value = ourTile || AllianceData.IsAllianceMember(PlayerState.me.AllianceId, TileData.Value.PlayerId) || TileData.Value.OccupiedBy == TileStates.MyVassal;
                }

                if (CurrentViewMode.Value == ViewTypes.OwnedLand)
                {
                    // Only the tab is set here. CurrentSquadList keeps its old value until
                    // UpdateOwnedTilesSquadData rebuilds it for this tab.
                    CurrentTab.Value = tileParams.tabToSelect; // Select the appropriate tab type
                    RequestOwnedTilesSquadData(); // Ask server for maneouver data for all owned tiles
                }
                else
                {
                    // Single-tile mode filters the tile's own lists straight away and sends no
                    // server request.
                    switch (tileParams.tabToSelect)
                    {
                        case ManoeuvreTypes.CurrentReinforcements:
                            MoveToCurrentReinforcementsTab();
                            break;
                        case ManoeuvreTypes.IncomingFriendlyAttacks:
                            MoveToIncomingFriendlyAttacksTab();
                            break;
                        case ManoeuvreTypes.IncomingEnemyAttacks:
                            MoveToIncomingEnemyAttacksTab();
                            break;
                        case ManoeuvreTypes.IncomingReinforcements:
                            MoveToIncomingReinforcementsTab();
                            break;
                    }
                }
            }
        }

        public override void OnHide(GuiPageParameters parameters)
        {
            GameServer4X._onUpdateTileSquadDataForOwnedTiles -= UpdateOwnedTilesSquadData; // Unregister for receiving incoming tile squad data updates
        }

        public void MoveToIncomingFriendlyAttacksTab()
        {
            CurrentTab.Value = ManoeuvreTypes.IncomingFriendlyAttacks;

            if (incomingAttacks != null)
            {             
                // A squad counts as friendly if it shares our non-empty alliance id or is our own.
                // For example, a squad of another player with no alliance is left out even when we
                // have no alliance either.
                CurrentSquadList.Value = incomingAttacks.FindAll(squad => (!string.IsNullOrEmpty(squad.allianceId) && squad.allianceId == PlayerState.me.AllianceId) || squad.playerId == PlayerState.me.PlayerId);
            }
            else
            {
                CurrentSquadList.Value = null;
            }
        }

        public void MoveToIncomingEnemyAttacksTab()
        {
            CurrentTab.Value = ManoeuvreTypes.IncomingEnemyAttacks;

            if (incomingAttacks != null)
            {
                // Every squad not in our alliance counts as an enemy, including those of players
                // without an alliance.
                CurrentSquadList.Value = incomingAttacks.FindAll(squad => squad.playerId != PlayerState.me.PlayerId && (string.IsNullOrEmpty(squad.allianceId) || squad.allianceId != PlayerState.me.AllianceId));
            }
            else
            {
                CurrentSquadList.Value = null;
            }
        }

        public void MoveToIncomingReinforcementsTab()
        {
            CurrentTab.Value = ManoeuvreTypes.IncomingReinforcements;

            if (incomingReinforcements != null)
            {
                // Unlike the friendly-attacks filter, alliance ids are compared with no empty
                // check. A squad whose alliance id equals ours is kept, including when both ids
                // are empty or both are null.
                CurrentSquadList.Value = incomingReinforcements.FindAll(squad => squad.allianceId == PlayerState.me.AllianceId || squad.playerId == PlayerState.me.PlayerId);
            }
            else
            {
                CurrentSquadList.Value = null;
            }
        }

        public void MoveToCurrentReinforcementsTab()
        {
            CurrentTab.Value = ManoeuvreTypes.CurrentReinforcements;

            if (reinforcements != null)
            {              
                // Uses the same filter as the incoming-reinforcements tab: our own squads and
                // those whose alliance id equals ours.
                CurrentSquadList.Value = reinforcements.FindAll(squad => squad.allianceId == PlayerState.me.AllianceId || squad.playerId == PlayerState.me.PlayerId);
            }
            else
            {
                CurrentSquadList.Value = null;
            }
        }

        /// <summary>
        /// Nothing waits on this send. The cached lists change only when the owned-tiles update
        /// event registered in OnShow fires.
        /// </summary>
        private void RequestOwnedTilesSquadData()
        {
            var request = new RequestTileSquadDataForOwnedTiles();
            GameServer4X.Send(request);
        }

        /// <summary>
        /// Replaces the cached lists and rebuilds CurrentSquadList for the shown tab.
        /// </summary>
        private void UpdateOwnedTilesSquadData(UpdateTileSquadDataForOwnedTiles response)
        {
            // Each list is copied, and a null field in the update sets that cache to null.
            incomingAttacks = response.tileSquadData.incomingAttacks == null ? null : new List<DetailedTileSquad>(response.tileSquadData.incomingAttacks);
            incomingReinforcements = response.tileSquadData.incomingReinforcements == null ? null : new List<DetailedTileSquad>(response.tileSquadData.incomingReinforcements);
            reinforcements = response.tileSquadData.reinforcements == null ? null : new List<DetailedTileSquad>(response.tileSquadData.reinforcements);

            // Calling the MoveTo method for the current tab applies that tab's filter to the new
            // data without changing which tab is selected.
            switch (CurrentTab.Value)
            {
                case ManoeuvreTypes.CurrentReinforcements:
                    MoveToCurrentReinforcementsTab();
                    break;
                case ManoeuvreTypes.IncomingFriendlyAttacks:
                    MoveToIncomingFriendlyAttacksTab();
                    break;
                case ManoeuvreTypes.IncomingEnemyAttacks:
                    MoveToIncomingEnemyAttacksTab();
                    break;
                case ManoeuvreTypes.IncomingReinforcements:
                    MoveToIncomingReinforcementsTab();
                    break;
            }
        }
    }
}
