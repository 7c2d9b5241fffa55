/*
 * Shows a ballista's interception timers and lets the player start an interception. OnShow takes
 * the entity from BallistaDialogParameters. While enabled, OnEntitiesUpdated replaces it with the
 * newer copy that has the same ID. Update recomputes the configured duration and the remaining
 * active and cooldown times as localised strings every frame. The activate request is sent only
 * while both remaining-time strings are empty.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileRa
{
    [Serializable]
    public class BallistaDialogParameters : GuiPageParameters
    {
        public Entity Entity;
    }

    public class BallistaDialog : GuiPageContent
    {
        public readonly Bindable<string> InterceptionDuration = new Bindable<string>(string.Empty);
        public readonly Bindable<string> InterceptionTimeRemaining = new Bindable<string>(string.Empty);
        public readonly Bindable<string> InterceptionRecoveryTimeRemaining = new Bindable<string>(string.Empty);

        private Entity ballistaEntity;

        public void OnActivateInterceptionButtonPressed()
        {
            // Empty strings here mean that neither an interception nor a cooldown window is
            // current, because GetDisplayTime returns empty outside its window.
            if (ballistaEntity != null && string.IsNullOrEmpty(InterceptionTimeRemaining.Value) && string.IsNullOrEmpty(InterceptionRecoveryTimeRemaining.Value))
                GameServer4X.Send(new Lorsalio.Server.RequestActivateBallistaInterception { entityId = ballistaEntity.ID }, null, true);
        }

        public override void OnShow(GuiPageParameters parameters)
        {
            // Parameters of any other type leave the previous entity in place.
            if (parameters is BallistaDialogParameters)
            {
                BallistaDialogParameters castParameters = parameters as BallistaDialogParameters;
                ballistaEntity = castParameters.Entity;
            }
        }

        public void OnEnable()
        {
            EntityState.EntitiesUpdated.Add(OnEntitiesUpdated);
        }

        public void OnDisable()
        {
            EntityState.EntitiesUpdated.Remove(OnEntitiesUpdated);
        }

        /// <summary>
        /// Returns the time left until endTime as a localised duration only while server time lies
        /// within the start and end times, inclusive. For example, with start 100, end 160 and now
        /// 130, it formats 30 seconds. It returns empty for a zero or negative window or when now
        /// is outside it.
        /// </summary>
        string GetDisplayTime(long startTime, long endTime)
        {
            string result = string.Empty;
            if (endTime - startTime > 0)
            {
                DateTime start = TimeUtils.FromUnixTime(startTime).ToLocalTime();
                DateTime end = TimeUtils.FromUnixTime(endTime).ToLocalTime();
                DateTime now = ServerTime.CurrentTime.ToLocalTime();

                if (now >= start && now <= end)
                    result = TimeFormatting.LocaliseDuration((end - now), true, " ", ":");
            }
            return result;
        }

        public void Update()
        {
            // The configured seconds are scaled by the world time scale, for example 60 × 0.5
            // gives 30 seconds.
            InterceptionDuration.Value = TimeFormatting.LocaliseDuration(TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsFloat(GlobalSettings.BallistaInterceptionDurationSeconds) * GameDefinitions.GlobalSettingAsFloat(GlobalSettings.WorldTimeScale)), true, " ", ":");
            if (ballistaEntity != null)
            {
                InterceptionTimeRemaining.Value = GetDisplayTime(ballistaEntity.InterceptionTimers.startTime, ballistaEntity.InterceptionTimers.endTime);
                InterceptionRecoveryTimeRemaining.Value = GetDisplayTime(ballistaEntity.InterceptionTimers.cooldownStartTime, ballistaEntity.InterceptionTimers.cooldownEndTime);
            }
        }

        /// <summary>
        /// Matches by ID because updates bring new Entity objects; only the first match is taken.
        /// </summary>
        private void OnEntitiesUpdated(List<Entity> entities)
        {
            if (ballistaEntity != null)
            {
                foreach (Entity updatedEntity in entities)
                {
                    if (updatedEntity.ID == ballistaEntity.ID)
                    {
                        ballistaEntity = updatedEntity;
                        break;
                    }
                }
            }
        }
    }
}
