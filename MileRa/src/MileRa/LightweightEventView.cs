/*
 * Publishes an event's state, medal goals, player and group progress and remaining time as
 * bindable values for the UI. Refresh copies the goal values from the item's event data first,
 * then turns each goal and each progress score into a 0 to 1 bar position through
 * GetNormalisedProgress, which reads those goal bindables. While enabled, the view listens to the
 * shared details-refreshed event and re-runs Refresh only for its own event id. Labels, images and
 * points are passed through unchanged.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class LightweightEventView : NetworkItemView<EventItem>
    {
        public readonly Bindable<bool> IsRunning = new Bindable<bool>();
        public readonly Bindable<bool> IsPromoted = new Bindable<bool>();
        public readonly Bindable<bool> HasNotStarted = new Bindable<bool>();
        public readonly Bindable<bool> HasFinished = new Bindable<bool>();

        public readonly Bindable<int> BronzeProgress = new Bindable<int>();
        public readonly Bindable<int> SilverProgress = new Bindable<int>();
        public readonly Bindable<int> GoldProgress = new Bindable<int>();

        public readonly Bindable<int> MaximumProgress = new Bindable<int>();
        public readonly Bindable<int> PlayerProgress = new Bindable<int>();
        public readonly Bindable<int> GroupProgress = new Bindable<int>();

        public readonly Bindable<float> NormalisedPlayerProgress = new Bindable<float>();
        public readonly Bindable<float> NormalisedGroupProgress = new Bindable<float>();

        public readonly Bindable<float> NormalisedBronzeProgress = new Bindable<float>();
        public readonly Bindable<float> NormalisedSilverProgress = new Bindable<float>();
        public readonly Bindable<float> NormalisedGoldProgress = new Bindable<float>();

        public readonly Bindable<ulong> TimeRemaining = new Bindable<ulong>();
        public readonly Bindable<System.Collections.Generic.List<EventPoints>> Points = new Bindable<System.Collections.Generic.List<EventPoints>>();

        protected override void OnEnable()
        {
            base.OnEnable();
            // This subscription is paired with the removal in OnDisable, so only enabled views
            // react to detail refreshes.
            EventItem._onEventDetailsRefreshed += EventItemDetailsRefreshed;
        }

        protected override void OnDisable()
        {
            base.OnDisable();
            EventItem._onEventDetailsRefreshed -= EventItemDetailsRefreshed;
        }

        public override void Refresh()
        {
            base.Refresh();

            // With no item, every bindable keeps its previous value; nothing is cleared.
            if (Item == null)
            {
                return;
            }

            // Each flag compares eventState against one EventStates value, so a state that matches
            // none of them leaves all three flags false.
            IsRunning.Value = Item.EventData.eventState == (int)EventStates.Running;
            IsPromoted.Value = Item.IsPromoted;
            HasNotStarted.Value = Item.EventData.eventState == (int)EventStates.Pending;
            HasFinished.Value = Item.EventData.eventState == (int)EventStates.Finished;

            // The gold goal is the full-bar maximum.
            MaximumProgress.Value = Item.EventData.goldProgress;
            GoldProgress.Value = Item.EventData.goldProgress;
            SilverProgress.Value = Item.EventData.silverProgress;
            BronzeProgress.Value = Item.EventData.bronzeProgress;

            // The goal bindables must be set before these calls, because GetNormalisedProgress
            // reads them. Bronze, silver and gold map to 1/3, 2/3 and 1: with goals 100/200/400,
            // bronze gives 100 / 100 / 3 ≈ 0.33.
            NormalisedBronzeProgress.Value = GetNormalisedProgress(BronzeProgress.Value);
            NormalisedSilverProgress.Value = GetNormalisedProgress(SilverProgress.Value);
            NormalisedGoldProgress.Value = GetNormalisedProgress(GoldProgress.Value);

            // Player and group progress keep their last values when no participation data exists.
            if (Item.EventParticipationData != null)
            {
                // The score and group score are cast to int before they are stored and normalised.
                PlayerProgress.Value = (int)Item.EventParticipationData.score;
                GroupProgress.Value = (int)Item.EventParticipationData.scoreGroup;
                NormalisedPlayerProgress.Value = GetNormalisedProgress(PlayerProgress.Value);
                NormalisedGroupProgress.Value = GetNormalisedProgress(GroupProgress.Value);
            }
            TimeRemaining.Value = (ulong)Item.EventData.timeRemaining;

            PopulateLabels(Item.Labels);
            PopulateImages(Item.Images);

            Points.Value = Item.Points;
        }

        /// <summary>
        /// Maps progress onto three equal thirds of the bar: zero to bronze, bronze to silver,
        /// silver to gold. With goals 100/200/400, a progress of 300 gives (0.5 + 2) / 3 ≈ 0.83.
        /// </summary>
        public float GetNormalisedProgress(int progress)
        {
            // Any progress at or above gold is clamped to a full bar.
            if (progress >= MaximumProgress.Value)
            {
                return 1.0f;
            }

            // The strict comparisons put a value equal to a goal in the lower segment, at that
            // segment's top. For example, progress 200 with silver 200 gives (100 / 100 + 1) / 3 ≈
            // 0.67.
            if (progress > SilverProgress.Value)
            {
                float silverToGold = (float)(progress - SilverProgress.Value) / (float)(GoldProgress.Value - SilverProgress.Value);
                return (silverToGold + 2) / 3.0f;
            }
            else if (progress > BronzeProgress.Value)
            {
                float bronzeToSilver = (float)(progress - BronzeProgress.Value) / (float)(SilverProgress.Value - BronzeProgress.Value);
                return (bronzeToSilver + 1) / 3.0f;
            }
            else
            {
                // Progress at or below bronze, including zero, fills part of the first third. For
                // example, 50 with bronze 100 gives 0.5 / 3 ≈ 0.17.
                float zeroToBronze = (float)progress / (float)BronzeProgress.Value;
                return zeroToBronze / 3.0f;
            }
        }

        /// <summary>
        /// This handler is virtual, so a derived view can override how it responds to a details
        /// refresh.
        /// </summary>
        protected virtual void EventItemDetailsRefreshed(string eventId)
        {
            if (Item != null)
            {
                // The details event fires for every event, so only the one shown here triggers a
                // refresh.
                if (Item.EventId == eventId)
                {
                    Refresh();
                }
            }
        }
    }
}
