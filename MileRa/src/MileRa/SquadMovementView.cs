/*
 * Mirrors a squad movement's locations, times and task type into bindable fields each time Refresh
 * runs. It also sets IsFriendly when the squad's alliance id matches the local player's non-empty
 * alliance id.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using System;
using Lorsalio.UI;


namespace MileRa
{
    public class SquadMovementView : NetworkItemView<SquadMovement>
    {
        public readonly Bindable<Vector2> StartLocation = new Bindable<Vector2>();
        public readonly Bindable<Vector2> EndLocation = new Bindable<Vector2>();
        public readonly Bindable<DateTime> StartTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
        public readonly Bindable<bool> IsFriendly = new Bindable<bool>();
        public readonly Bindable<Tasks> TaskType = new Bindable<Tasks>();

        public override void Refresh()
        {
            base.Refresh();
            // When no valid item is set, the method returns early and every bindable keeps its
            // last value instead of being cleared.
            if (!ValidItemSet)
            {
                return;
            }

            StartLocation.Value = Item.StartLocation;
            EndLocation.Value = Item.EndLocation;
            StartTime.Value = Item.StartTime;
            EndTime.Value = Item.EndTime;
            TaskType.Value = Item.TaskType;

            // An empty alliance id never counts as friendly, even when the squad's alliance id is
            // empty as well.
            IsFriendly.Value = !string.IsNullOrEmpty(PlayerState.me.AllianceId) && PlayerState.me.AllianceId == Item.AllianceId;
        }
    }
}
