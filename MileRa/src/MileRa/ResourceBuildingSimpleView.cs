/*
 * Turns a resource building's level and oversight record into bindable values. When there is no
 * item or definition, Refresh resets every value to zero, false or the epoch. Otherwise it
 * compares the server's current time with the oversight end time and cooldown end time to choose
 * between the active state and the cooldown state.
 */
using System;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class ResourceBuildingSimpleView : AdditionalBuildingInfoView
    {
        public readonly Bindable<int> CurrentLevel = new Bindable<int>();
        public readonly Bindable<bool> CanOversight = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightUnLocked = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightActive = new Bindable<bool>();
        public readonly Bindable<bool> IsOversightCooldown = new Bindable<bool>();
        public readonly Bindable<DateTime> OversightStartTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> OversightEndTime = new Bindable<DateTime>();
        public readonly Bindable<DateTime> OversightCooldownEndTime = new Bindable<DateTime>();

        public override void Refresh()
        {
            base.Refresh();

            var item = Item;
            if (item == null || item.Definition == null)
            {
                CurrentLevel.Value = 0;
                CanOversight.Value = false;
                IsOversightUnLocked.Value = false;
                IsOversightActive.Value = false;
                IsOversightCooldown.Value = false;
                OversightStartTime.Value = TimeUtils.Epoch;
                OversightEndTime.Value = TimeUtils.Epoch;
                OversightCooldownEndTime.Value = TimeUtils.Epoch;
            }
            else
            {
                CurrentLevel.Value = item.Level;
                CanOversight.Value = item.Definition.CanOversight;
                // Oversight is unlocked only if the definition allows it and the level reaches the
                // global unlock level. With an unlock level of 5, level 5 is unlocked and level 4
                // is not.
                IsOversightUnLocked.Value = CanOversight.Value && !(CurrentLevel.Value < GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightUnlockLevel));
                // Oversight is active before EndTime and in cooldown from EndTime up to
                // CooldownEndTime, so the two flags are never true together.
                IsOversightActive.Value = item.Oversight != null ? ServerTime.CurrentTime < item.Oversight.EndTime : false;
                IsOversightCooldown.Value = item.Oversight != null ? ServerTime.CurrentTime >= item.Oversight.EndTime && ServerTime.CurrentTime < item.Oversight.CooldownEndTime : false;
                OversightEndTime.Value = item.Oversight != null ? item.Oversight.EndTime : TimeUtils.Epoch;
                OversightCooldownEndTime.Value = item.Oversight != null ? item.Oversight.CooldownEndTime : TimeUtils.Epoch;
                // The start time is not stored; it is derived by subtracting the global oversight
                // duration, in seconds, from EndTime. An end at 12:00 with a duration of 3600
                // gives 11:00.
                OversightStartTime.Value = item.Oversight != null ? item.Oversight.EndTime.Subtract(new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightDuration))) : TimeUtils.Epoch;
            }
        }
    }
}
