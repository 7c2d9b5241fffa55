/*
 * Presents one squad to the UI by copying its server record and the cards in its slots into
 * bindable fields. Refresh goes through the squad view manager's queue when one exists; otherwise
 * RefreshImmediate runs at once. Squad-state and inventory events trigger these refreshes while
 * the view is enabled. RefreshImmediate first rebuilds slot bindings and troop stats from card
 * inventory, then derives the displayed state, flags and times from them, so the order of its
 * steps matters. Update recomputes travel times, the quick-return multiplier and interpolated
 * positions each frame for squads with an active task.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using MileRa;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using Lorsalio.Utils;

/// <summary>
/// CompareTo lets lists of squad views be sorted by their squads.
/// </summary>
public class SquadView : NetworkItemView<Squad>, IComparable<SquadView>
{
    /// <summary>
    /// Invoked by OnSelect; it starts as an empty lambda, so selection works before any handler is
    /// assigned.
    /// </summary>
    public Action _onSelect = () => { };

    /// <summary>
    /// Rebuilt on each layout pass with one entry per monster slot, in monsterGridSlots order,
    /// including empty slots.
    /// </summary>
    public Bindable<List<Card>> MonsterCards = new Bindable<List<Card>>();

    /// <summary>
    /// Per-slot card, occupancy and validity bindings. CleanUp resets every slot and
    /// SetUpCardsFromInventory fills them from the squad, so they only hold meaningful values after
    /// both have run.
    /// </summary>
    public DictionaryWithNew<SquadGridTypes, Bindable<Card>> Cards = new DictionaryWithNew<SquadGridTypes, Bindable<Card>>(7);
    public DictionaryWithNew<SquadGridTypes, Bindable<bool>> SlotFilled = new DictionaryWithNew<SquadGridTypes, Bindable<bool>>();
    public DictionaryWithNew<SquadGridTypes, Bindable<bool>> ValidSlots = new DictionaryWithNew<SquadGridTypes, Bindable<bool>>();

    public readonly Bindable<StoreItems> QuickReturnStoreItem = new Bindable<StoreItems>(StoreItems.QuickReturn);
    /// <summary>
    /// Set each frame by CalculateQuickReturnMultiplier; it stays 0 inside the free grace period.
    /// </summary>
    public readonly Bindable<int> QuickReturnCostMultiplier = new Bindable<int>();

    public readonly Bindable<Lorsalio.Server.Task> Task = new Bindable<Lorsalio.Server.Task>();
    public readonly Bindable<Vector2> Location = new Bindable<Vector2>(Vector2.zero);
    public readonly Bindable<Vector3> PositionOnMap = new Bindable<Vector3>(Vector3.zero);
    public readonly Bindable<Vector3> PositionOnGrid = new Bindable<Vector3>(Vector3.zero);
    /// <summary>
    /// Follows CustomTileDestination when one is set, otherwise the server destination; it feeds
    /// travel times, RemainingMovement and the selection check.
    /// </summary>
    public readonly Bindable<Vector2> Destination = new Bindable<Vector2>(Vector2.zero);
    public readonly Bindable<TimeSpan> TotalTimeToDestination = new Bindable<TimeSpan>();
    public readonly Bindable<TimeSpan> TimeLeftToDestination = new Bindable<TimeSpan>();
    public readonly Bindable<DateTime> ProductionEndTime = new Bindable<DateTime>();

    public readonly Bindable<int> TotalCost = new Bindable<int>();
    public readonly Bindable<int> MaxCost = new Bindable<int>();

    public readonly Bindable<int> TotalTroopCount = new Bindable<int>();
    /// <summary>
    /// When set, RefreshImmediate stops copying the server destination over Destination.
    /// </summary>
    public Tile CustomTileDestination { get; private set; }

    public readonly Bindable<bool> Selected = new Bindable<bool>();
    public readonly Bindable<SquadStates> State = new Bindable<SquadStates>();
    public readonly Bindable<bool> IsOwnSquad = new Bindable<bool>();
    public readonly Bindable<bool> IsActive = new Bindable<bool>();
    public readonly Bindable<bool> CanModify = new Bindable<bool>();
    public readonly Bindable<bool> CanDeploy = new Bindable<bool>();
    public readonly Bindable<bool> Locked = new Bindable<bool>();
    public readonly Bindable<int> SquadIndex = new Bindable<int>();
    public readonly Bindable<int> LowestStamina = new Bindable<int>();
    public readonly Bindable<bool> LowStamina = new Bindable<bool>();
    /// <summary>
    /// Starts true and is set false only for a view with no squad.
    /// </summary>
    public readonly Bindable<bool> RealSquad = new Bindable<bool>(true);
    public readonly Bindable<bool> IsEmpty = new Bindable<bool>();

    public readonly Bindable<int> CurrentTroops = new Bindable<int>();
    public readonly Bindable<int> TroopsInProduction = new Bindable<int>();

    public readonly Bindable<int> TotalTroops = new Bindable<int>();

    public readonly Bindable<bool> HasCommander = new Bindable<bool>();
    public readonly BindableAsset<Sprite> CommanderImage = new BindableAsset<Sprite>();

    public readonly Bindable<bool> IsArenaSquad = new Bindable<bool>();
    public readonly Bindable<bool> IsFocus = new Bindable<bool>();

    public readonly Bindable<bool> ReachedDestination = new Bindable<bool>();
    public readonly Bindable<bool> BattleInProgress = new Bindable<bool>();
    public readonly Bindable<bool> LowPredictedStamina = new Bindable<bool>();

    public readonly Bindable<bool> ValidForSelection = new Bindable<bool>();
    public readonly Bindable<bool> IsStationed = new Bindable<bool>();

    /// <summary>
    /// Amount charged through the store in OnQuickReturn before the confirmation dialog opens.
    /// </summary>
    public ResourceAmount CompiledQuickReturnCost = ResourceAmount.ZeroGold;

    /// <summary>
    /// The six non-commander slots; their order fixes the MonsterCards positions and decides which
    /// slots count toward the production end time.
    /// </summary>
    static SquadGridTypes[] monsterGridSlots = new SquadGridTypes[]
    {
        SquadGridTypes.BackTop,
        SquadGridTypes.BackMiddle,
        SquadGridTypes.BackBottom,
        SquadGridTypes.FrontTop,
        SquadGridTypes.FrontMiddle,
        SquadGridTypes.FrontBottom
    };

    protected override void OnEnable()
    {
        base.OnEnable();

        // Handlers are subscribed only while enabled; OnDisable removes the same handlers, so
        // disabled views stop refreshing from these static events.
        SquadState._onUpdateSquadStates += LoadSquadState;
        CardInventoryState._onUpdateInventoryState += CardStateUpdated;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        SquadState._onUpdateSquadStates -= LoadSquadState;
        CardInventoryState._onUpdateInventoryState -= CardStateUpdated;
    }

    /// <summary>
    /// Refreshes without going through the manager queue whenever the update lists this view's
    /// squad; a view with no squad ignores the update.
    /// </summary>
    public void LoadSquadState(Lorsalio.Server.UpdateSquadStates state)
    {
        for (int i = 0; i < state.squads.Count; i++)
        {
            if (Item != null && state.squads[i].squadId == Item.SquadId)
            {
                RefreshImmediate();
            }
        }
    }

    /// <summary>
    /// Queues at most one refresh per inventory update, and only when an added card is assigned to
    /// this squad.
    /// </summary>
    public void CardStateUpdated(Lorsalio.Server.UpdateInventoryState update)
    {
        if (Item != null && update.cardsAdded != null)
        {
            for (int i = 0; i < update.cardsAdded.Count; i++)
            {
                if (update.cardsAdded[i].squadId == Item.SquadId)
                {
                    Refresh();
                    break;
                }
            }
        }
    }

    public void OnSelect()
    {
        _onSelect();
    }

    /// <summary>
    /// Captures the squad at click time; the cancel request is sent only if the player confirms the
    /// dialog.
    /// </summary>
    public void OnCancel()
    {
        var squad = Item;
        if (squad != null)
        {
            var titleString = new OptionallyLocalisedString(Strings.MENU_CONFIRM_CANCEL_SQUAD);
            var message = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);

            var confirmParams = new ConfirmationDialogParameters(titleString, message, () =>
            {
                SquadState.Instance.RequestSquadCancelAction(squad);
            });

            Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_confirmation, confirmParams));
        }
    }

    /// <summary>
    /// Charges CompiledQuickReturnCost first; only after a successful transaction does it show the
    /// confirmation that sends the quick-return request.
    /// </summary>
    public void OnQuickReturn()
    {
        var squadId = Item.SquadId;
        StoreBundleState.Instance.TryProcessTransaction(CompiledQuickReturnCost,
        (success, wentToStore) =>
        {
            if (success)
            {
                // The captured id lets the callback fetch the latest squad record; if that record
                // is gone, Item becomes null and no dialog opens.
                Squad squad = null;
                SquadState.Instance.Squads.TryGetValue(squadId, out squad);
                Item = squad;
                // The confirmation opens only if the fetched squad is still in the Returning
                // state.
                if (Item != null && Item.State == SquadStates.Returning)
                {
                    var titleString = new OptionallyLocalisedString(Strings.MENU_CONFIRM_QUICK_RETURN);
                    var message = new OptionallyLocalisedString(Strings.MENU_ARE_YOU_SURE);

                    var confirmParams = new ConfirmationDialogParameters(titleString, message, () =>
                    {
                        SquadState.Instance.RequestSquadQuickReturn(squad);
                    });

                    Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_confirmation, confirmParams));
                }
            }
        }, null);
    }

    public override void Refresh()
    {
        // Guarantees a non-null name label even while the refresh waits in the queue.
        Labels[LabelTypes.Name].Value = Labels[LabelTypes.Name].Value ?? string.Empty;

        // With a manager present, the refresh is deferred into its queue; without one, it runs
        // immediately.
        if (SquadViewManager.Instance != null)
        {
            SquadViewManager.Instance.AddToQueue(this);
        }
        else
        {
            RefreshImmediate();
        }
    }

    public override void RefreshImmediate()
    {
        // The base refresh runs first, and the code below then overwrites the squad-specific
        // bindings.
        base.Refresh();

        Squad squad = Item;

        // With no squad, the view shows a locked, empty placeholder. SetUpCardsFromInventory still
        // runs, so slot bindings, stats and the commander image are reset to empty values.
        if (squad == null)
        {
            IsOwnSquad.Value = true;

            IsEmpty.Value = true;

            CleanUp();
            SetUpCardsFromInventory();
            foreach (KeyValuePair<LabelTypes, Bindable<string>> kvp in Labels)
            {
                Labels[kvp.Key].Value = string.Empty;
            }
            BindingUtils.ClearValues(Images);
            Location.Value = Vector2.zero;
            Destination.Value = Vector2.zero;
            TotalCost.Value = 0;
            MaxCost.Value = 0;
            TotalTroopCount.Value = 0;
            Task.Value = null;
            State.Value = SquadStates.Empty;
            IsActive.Value = false;
            CanModify.Value = false;
            CanDeploy.Value = false;
            SquadIndex.Value = 0;
            Locked.Value = true;
            RealSquad.Value = false;
            IsArenaSquad.Value = false;
            CurrentTroops.Value = 0;
            TroopsInProduction.Value = 0;
            TotalTroops.Value = 0;
            IsFocus.Value = false;
            Selected.Value = false;
            IsStationed.Value = false;
            return;
        }

        // Ownership compares the squad's player with the local player.
        IsOwnSquad.Value = squad.PlayerId == PlayerState.me.PlayerId;

        IsEmpty.Value = squad.SquadCards.Count == 0;

        // These calls must come before ValidateLayout and the state checks below, which read the
        // Cards, ValidSlots and Stats values this pair rebuilds.
        CleanUp();
        SetUpCardsFromInventory();
        BindingUtils.PopulateStrings(Labels, squad.Labels);
        // A non-empty squad name wins; otherwise the name taken from squad.Labels, or an empty
        // string, is kept.
        Labels[LabelTypes.Name].Value = squad.Name != null && squad.Name.Length > 0 ? squad.Name : (Labels[LabelTypes.Name].Value ?? string.Empty);

        Location.Value = new Vector2(squad.MapLocation.x, squad.MapLocation.y);


        // A custom destination set through SetCustomDestination takes precedence; a null server
        // destination leaves the previous value in place.
        if (CustomTileDestination == null)
        {
            if (squad.Destination != null)
            {
                Destination.Value = new Vector2((float)squad.Destination.x, (float)squad.Destination.y);
            }
        }

        // Cost sums the monster definition costs, excluding the commander, and is compared against
        // the global maximum below.
        TotalCost.Value = CalculateCost();
        MaxCost.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.MaxUnitCost);

        TotalTroopCount.Value = CalculateTroopCount();

        Task.Value = squad.CurrentTask;

        // This first pass still uses the state left from the previous refresh.
        CalculateTimesToDestination();
        // Positions are interpolated only for tasks with an id or while reinforcing; otherwise
        // they keep their last values.
        if (Item.CurrentTask != null)
        {
            if (!string.IsNullOrEmpty(Item.CurrentTask.taskId) || Item.State == SquadStates.Reinforcing)
            {
                PositionOnMap.Value = CalculateWorldPosition();
                PositionOnGrid.Value = CalculateGridPosition();
            }
        }
        IsStationed.Value = !string.IsNullOrEmpty(squad.StationedBaseId);
        // The derived-state checks run in priority order and fall back to the server state. For
        // example, a squad that is over cost and has troops in production shows OverCost, because
        // the cost check comes first.
        SquadStates squadState = squad.State;

        if (!ValidateLayout())
        {
            squadState = SquadStates.InvalidLayout;
        }
        else if (TotalCost.Value > MaxCost.Value)
        {
            squadState = SquadStates.OverCost;
        }
        else if (Stats[MileRa.Stats.TroopsInProduction].Value > 0)
        {
            squadState = SquadStates.Training;
        }
        else if (Stats[MileRa.Stats.TroopCount].Value == 0)
        {
            squadState = SquadStates.Empty;
        }
        else if (IsStationed.Value)
        {
            squadState = SquadStates.Stationed;
        }

        State.Value = squadState;
        // Recomputed so the stamina prediction sees this refresh's state and grid position.
        CalculateTimesToDestination();
        // The state label is a format string; for stationed squads, the base's name fills its
        // placeholder.
        string s = StringTable.GetString(GameDefinitions.SquadStateDefinitions[squadState].Labels[LabelTypes.State]);
        if (IsStationed.Value)
        {
            string baseName = StringTable.GetString(GameDefinitions.Entities[squad.StationedBaseType].Labels[LabelTypes.Name]);
            Labels[LabelTypes.State].Value = string.Format(s, baseName);
        }
        else
        {
            Labels[LabelTypes.State].Value = s;
        }

        // These flags use the derived state, so InvalidLayout or OverCost, for example, clears
        // CanDeploy while still allowing modification.
        IsActive.Value = squadState == SquadStates.Reinforcing || squadState == SquadStates.Deploying || squadState == SquadStates.Returning || squadState == SquadStates.Training;
        CanModify.Value = squadState != SquadStates.Reinforcing && squadState != SquadStates.Deploying && squadState != SquadStates.Returning;
        CanDeploy.Value = squadState == SquadStates.Idle;

        // The server index is zero-based and the display is one-based, so index 0 shows as 1.
        SquadIndex.Value = squad.SquadIndex + 1;
        Locked.Value = false;
        RealSquad.Value = squad.RealSquad;
        IsArenaSquad.Value = squad.IsForArena;

        int troopsInProduction;
        // Returns the current troops and gives the troops in production through the out parameter.
        int currentTroops = Item.GetTroopCountWithProduction(out troopsInProduction);

        CurrentTroops.Value = currentTroops;
        TroopsInProduction.Value = troopsInProduction;
        TotalTroops.Value = currentTroops + troopsInProduction;
        IsFocus.Value = squad.IsFocus;

        // Must come after CanDeploy is set, because the check reads it.
        ValidForSelection.Value = isValidForSelection();
        Selected.Value = squad.SelectedForAttack;
    }

    /// <summary>
    /// Called only with a non-null Item. A squad whose base is an ark that has not landed is never
    /// selectable, and arena squads always are. Other squads need CanDeploy and must not target the
    /// player's own city unless that tile's owner has a subjugator.
    /// </summary>
    private bool isValidForSelection()
    {
        Squad item = Item;

        Base picked = BaseState.Instance.GetBase(item.BaseId);

        if (picked != null && picked.IsArk && picked.ArkState != ArkStates.Landed)
            return false;

        if (item.IsForArena)
            return true;

        Player tileOwner = null;
        bool tileIsYourCity = false;

        // Without a custom destination, tileIsYourCity stays false, so the result reduces to
        // CanDeploy.
        Tile tileTravelTo = CustomTileDestination;
        if (tileTravelTo != null)
        {
            // Compares against Destination, which SetCustomDestination set to this tile's
            // coordinates.
            tileIsYourCity = BaseState.Instance.City.Location == Destination.Value;
            if (!string.IsNullOrEmpty(tileTravelTo.PlayerId))
            {
                tileOwner = PlayerState.Players[tileTravelTo.PlayerId];
            }
        }

        bool isSubjugated = tileOwner != null && tileOwner.Subjugator != null;

        return CanDeploy.Value && (!tileIsYourCity || isSubjugated);
    }

    /// <summary>
    /// Relies on the Stats and slot bindings built by SetUpCardsFromInventory. Without a commander,
    /// a layout is valid only when no troops are present; with one, any card in a slot the
    /// commander leaves invalid fails the check.
    /// </summary>
    public bool ValidateLayout()
    {
        if (Cards[SquadGridTypes.Commander].Value == null)
        {
            return Stats[MileRa.Stats.TroopCount].Value == 0;
        }

        foreach (KeyValuePair<SquadGridTypes, Bindable<Card>> kvp in Cards)
        {
            // CleanUp marks only the Commander slot valid, so a monster slot counts as valid only
            // if the commander's validSlots enables it.
            if (!ValidSlots[kvp.Key] && kvp.Value.Value != null)
                return false;
        }

        return true;
    }

    public void ViewSquadOverview()
    {
        // Enemy squads are passed to the dialog by id, own squads as the full record.
        if (Item != null)
        {
            SquadOverviewDialogParameters parameters;
            if (Item.IsEnemySquad)
            {
                parameters = new SquadOverviewDialogParameters(Item.SquadId);
            }
            else
            {
                parameters = new SquadOverviewDialogParameters(Item);
            }
            Lorsalio.UI.DialogSystem.Instance.ShowPage(new Lorsalio.UI.GuiPageData(Lorsalio.UI.GuiPageIdentifier.s_dialog_squad_overview, parameters));
        }
    }

    /// <summary>
    /// Requires a non-null Item. LowPredictedStamina is set when movement costs stamina and any
    /// monster's predicted stamina on arrival, given RemainingMovement and the time left, is zero
    /// or below.
    /// </summary>
    public void CalculateTimesToDestination()
    {
        Item.CalculateTimesToDestination(Destination.Value);

        TotalTimeToDestination.Value = Item.TotalTimeToDestination;
        TimeLeftToDestination.Value = Item.TimeLeftToDestination;

        LowPredictedStamina.Value = MovementUsesStamina() && Item.GetMonsters().Exists(m => m.PredictStaminaOnArrival(RemainingMovement(), TimeLeftToDestination) <= 0);
    }

    /// <summary>
    /// Reinforcing and returning moves cost no stamina; every other state does, including one not
    /// yet derived.
    /// </summary>
    public bool MovementUsesStamina()
    {
        if (State.Value == SquadStates.Reinforcing || State.Value == SquadStates.Returning)
            return false;

        return true;
    }

    /// <summary>
    /// Returns zero when there is no custom destination and the squad is not moving or training.
    /// During an active task, the vector is measured from the interpolated grid position; otherwise
    /// it is measured from Location. For example, Destination (10,4) and PositionOnGrid (7,4) give
    /// (3,0).
    /// </summary>
    public Vector2 RemainingMovement()
    {
        if (CustomTileDestination == null && State.Value != SquadStates.Deploying && State.Value != SquadStates.Reinforcing && State.Value != SquadStates.Returning && State.Value != SquadStates.Training)
            return Vector2.zero;

        if (Item.CurrentTask != null)
        {
            if (!string.IsNullOrEmpty(Item.CurrentTask.taskId) || Item.State == SquadStates.Reinforcing)
            {
                return Destination.Value - new Vector2(PositionOnGrid.Value.x, PositionOnGrid.Value.y);
            }
        }

        return Destination.Value - Location.Value;
    }

    /// <summary>
    /// Passing null clears the override but leaves Destination at its last value until the next
    /// refresh copies the server destination.
    /// </summary>
    public void SetCustomDestination(Tile tile)
    {
        CustomTileDestination = tile;
        if (tile != null)
        {
            Destination.Value = new Vector2(tile.X, tile.Y);
            CalculateTimesToDestination();
        }
    }

    /// <summary>
    /// A null other view sorts after this one, and a view without a squad sorts after any other;
    /// otherwise the squads decide the order.
    /// </summary>
    public int CompareTo(SquadView view)
    {
        if (view == null)
            return -1;

        if (Item == null)
            return 1;

        return Item.CompareTo(view.Item);
    }

    /// <summary>
    /// Refreshes the squad's timers and copies them. The destination counts as reached once no time
    /// is left, and a deploying squad that has arrived is flagged as in battle.
    /// </summary>
    protected void CalculateTimeLeft()
    {
        Item.CalculateTimeLeft();

        TotalTimeToDestination.Value = Item.TotalTimeToDestination;
        TimeLeftToDestination.Value = Item.TimeLeftToDestination;

        ReachedDestination.Value = TimeLeftToDestination.Value.TotalMilliseconds <= 0d;
        BattleInProgress.Value = ReachedDestination.Value && Item.State == SquadStates.Deploying;
    }

    /// <summary>
    /// Requires CurrentTask. Only return tasks get a multiplier, and only beyond the free period;
    /// it is the time left divided by the step, rounded up. For example, a 60 s grace period, a 30
    /// s step and 95,000 ms left give ceil(3.17) = 4, while 50,000 ms left keeps it at 0.
    /// </summary>
    protected void CalculateQuickReturnMultiplier()
    {
        QuickReturnCostMultiplier.Value = 0;

        if (Item.CurrentTask.type == (int)Tasks.Return)
        {
            int gracePeriodMs = GameDefinitions.GlobalSettingAsInt(GlobalSettings.QuickReturnFreeTimeSeconds) * 1000;
            int timeStepMs = GameDefinitions.GlobalSettingAsInt(GlobalSettings.QuickReturnTimeStepSeconds) * 1000;

            if (TimeLeftToDestination.Value.TotalMilliseconds > gracePeriodMs)
            {
                QuickReturnCostMultiplier.Value = Mathf.CeilToInt((float)(TimeLeftToDestination.Value.TotalMilliseconds / timeStepMs));
            }
        }
    }

    /// <summary>
    /// Reinforcing squads sit at their map location. Otherwise the position moves linearly from the
    /// task start to its end by the elapsed fraction of travel time, clamped to 0..1. For example,
    /// start (2,2), end (6,10) and 25 of 100 s left give a fraction of 0.75 and the point (5,8).
    /// With zero total time, the start is returned.
    /// </summary>
    protected Vector2 CalculateGridPosition()
    {
        if (Item.State == SquadStates.Reinforcing)
        {
            return Item.MapLocation;
        }

        if (TotalTimeToDestination.Value.TotalMilliseconds > 0)
        {
            var currentPctPosTime = Mathf.Clamp(1 - (float)TimeLeftToDestination.Value.TotalMilliseconds / (float)TotalTimeToDestination.Value.TotalMilliseconds, 0, 1);

            var xChange = ((Item.CurrentTask.endLocation.x - Item.CurrentTask.startLocation.x) * currentPctPosTime);
            var yChange = ((Item.CurrentTask.endLocation.y - Item.CurrentTask.startLocation.y) * currentPctPosTime);
            return new Vector2(Item.CurrentTask.startLocation.x + xChange, Item.CurrentTask.startLocation.y + yChange);
        }

        return new Vector2(Item.CurrentTask.startLocation.x, Item.CurrentTask.startLocation.y);
    }

    /// <summary>
    /// Converts the interpolated grid reference to a world position on a square-tile grid.
    /// </summary>
    protected Vector3 CalculateWorldPosition()
    {
        var currentPos = CalculateGridPosition();
        return Lorsalio.Grid.GridReferenceToPosition(currentPos.x, currentPos.y, Lorsalio.Grid.TileShape.Square);
    }

    /// <summary>
    /// Cards that the inventory lookup cannot resolve add nothing to the total.
    /// </summary>
    protected int CalculateCost()
    {
        int total = 0;
        var squad = Item;
        foreach (var kvp in squad.SquadCards)
        {
            if (kvp.Key != SquadGridTypes.Commander)
            {
                total += CalculateMonsterCost(kvp.Value);
            }
        }
        return total;
    }

    /// <summary>
    /// Looks in the real or fake inventory group to match the squad, and reads the cost from the
    /// monster's definition rather than the card; unresolved cards and definitions without stats
    /// cost 0.
    /// </summary>
    public int CalculateMonsterCost(string cardId)
    {
        CardInventoryState.Group group = Item.RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;
        var monster = CardInventoryState.Instance.GetMonsters(group)[cardId];

        if (monster != null)
        {

            Monsters id = (Monsters)monster.CardId;
            var monsterDefinition = GameDefinitions.Monsters[id];
            if (monsterDefinition != null && monsterDefinition.stats != null)
            {
                return (int)monsterDefinition.stats[MileRa.Stats.Cost];
            }
        }

        return 0;
    }

    /// <summary>
    /// Unlike the cost, troop counts come from each card's own stats.
    /// </summary>
    protected int CalculateTroopCount()
    {
        int total = 0;
        var squad = Item;

        CardInventoryState.Group group = Item.RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;

        foreach (var kvp in squad.SquadCards)
        {
            if (kvp.Key != SquadGridTypes.Commander)
            {
                var card = CardInventoryState.Instance.GetMonsters(group)[kvp.Value];
                if (card != null)
                {
                    total += (int)card.Stats[MileRa.Stats.TroopCount];
                }
            }
        }

        return total;
    }

    /// <summary>
    /// Runs every frame, but only squads with an active task id get their timers, quick-return
    /// multiplier and positions updated. Times must be updated before positions, because positions
    /// are interpolated from them.
    /// </summary>
    protected virtual void Update()
    {
        if (Item != null)
        {
            if (Item.CurrentTask != null)
            {
                if (!string.IsNullOrEmpty(Item.CurrentTask.taskId))
                {
                    CalculateTimeLeft();
                    CalculateQuickReturnMultiplier();

                    PositionOnMap.Value = CalculateWorldPosition();
                    PositionOnGrid.Value = CalculateGridPosition();
                }
            }
        }
    }

    /// <summary>
    /// Resets every grid slot, leaving only the Commander slot marked valid until a commander's
    /// validSlots widens it.
    /// </summary>
    private void CleanUp()
    {
        foreach (var slot in EnumUtils.GetValues<SquadGridTypes>())
        {
            Cards[slot].Value = null;
            SlotFilled[slot].Value = false;
            ValidSlots[slot].Value = (slot == SquadGridTypes.Commander);
        }
    }

    /// <summary>
    /// Sums the troop, final troop and in-production counts over resolved monster cards and tracks
    /// their lowest stamina. The sums are written to Stats at the end, where ValidateLayout and
    /// RefreshImmediate read them. With no squad, every total is zero.
    /// </summary>
    private void SetUpCardsFromInventory()
    {
        int troopCount = 0;
        int finalTroopCount = 0;
        int troopsInProduction = 0;
        // Starting value for the minimum; with no monster cards, LowestStamina ends as 9999.
        float lowestStamina = 9999f;

        var squad = Item;
        if (squad != null)
        {
            CardInventoryState.Group group = Item.RealSquad ? CardInventoryState.Group.Real : CardInventoryState.Group.Fake;

            foreach (var kvp in squad.SquadCards)
            {
                SlotFilled[kvp.Key].Value = true;
                if (kvp.Key == SquadGridTypes.Commander)
                {
                    Cards[kvp.Key].Value = CardInventoryState.Instance.GetCommanders(group)[kvp.Value];
                }
                else
                {
                    var card = CardInventoryState.Instance.GetMonsters(group)[kvp.Value];
                    Cards[kvp.Key].Value = card;

                    if (card != null)
                    {
                        troopCount += (int)card.Stats[MileRa.Stats.TroopCount];
                        finalTroopCount += (int)card.Stats[MileRa.Stats.FinalTroopCount];
                        troopsInProduction += (int)card.Stats[MileRa.Stats.TroopsInProduction];

                        // Stamina is refreshed before it is read for the minimum.
                        card.UpdateStaminaValue();
                        lowestStamina = Mathf.Min(lowestStamina, card.Stats[MileRa.Stats.Stamina]);
                    }
                }
            }

            if (Cards[SquadGridTypes.Commander].Value != null)
            {
                // A Steal commander card still occupies the slot and applies its valid slots, but
                // it counts as no commander for display.
                HasCommander.Value = Cards[SquadGridTypes.Commander].Value.CardId == (int)Commanders.Steal ? false : true;

                var commander = ((Commander)Cards[SquadGridTypes.Commander].Value);

                foreach (var kvp in commander.validSlots)
                {
                    ValidSlots[kvp.Key].Value = kvp.Value;
                }
            }
            else
            {
                HasCommander.Value = false;
            }

            if (HasCommander.Value)
            {
                // Uses the commander's thumbnail if the bundle registry has it, otherwise the
                // default sprite.
                var importedImageCRC = Cards[SquadGridTypes.Commander].Value.Images[ImageTypes.Thumb];
                var fallbackImageCRC = CRCUtils.DefaultSprite;
                if (Lorsalio.BundleRegistry.AssetExists<Sprite>(importedImageCRC))
                {
                    CommanderImage.SetCRC(importedImageCRC, 0);
                }
                else
                {
                    CommanderImage.SetCRC(fallbackImageCRC, 0);
                }
            }
            else
            {
                CommanderImage.Value = null;
            }
        }
        else
        {
            HasCommander.Value = false;
            CommanderImage.Value = null;
        }

        List<Card> monsterCards = new List<Card>();
        // Latest production end time across the monster slots; it stays DateTime.MinValue when
        // none are filled.
        DateTime maxProductionTimeDt = DateTime.MinValue;
        foreach (var slot in monsterGridSlots)
        {
            var card = Cards[slot];
            monsterCards.Add(card);

            if (card.Value != null && card.Value.ProductionEndTime > maxProductionTimeDt)
                maxProductionTimeDt = card.Value.ProductionEndTime;
        }
        MonsterCards.Value = monsterCards;
        ProductionEndTime.Value = maxProductionTimeDt;

        LowestStamina.Value = (int)lowestStamina;
        // Low stamina means at or below the global threshold.
        LowStamina.Value = LowestStamina.Value <= GameDefinitions.GlobalSettingAsInt(GlobalSettings.LowStaminaThreshold);

        Stats[MileRa.Stats.TroopCount].Value = troopCount;
        Stats[MileRa.Stats.FinalTroopCount].Value = finalTroopCount;
        Stats[MileRa.Stats.TroopsInProduction].Value = troopsInProduction;
    }
}
