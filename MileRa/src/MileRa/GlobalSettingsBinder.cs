/*
 * Copies five numeric game settings into bindable values each time the component is enabled, so
 * bound UI can read them without querying the game definitions itself. The three durations arrive
 * as whole seconds and become TimeSpan values, while the unlock level and the bonus stay plain
 * integers. Because the values are read in OnEnable rather than once, disabling and re-enabling
 * the component reloads them.
 */
using System;

using Lorsalio;
using Lorsalio.UI;
using Lorsalio.UI.Binding;

using Lorsalio.Localisation;

using UnityEngine;
using UnityEngine.UI;

//This class is responsible for reading GlobalsSettings and storing them in Binding Vars so
//that they can be used with Bindings.

namespace MileRa
{
    public class GlobalSettingsBinder : MonoBehaviour
    {
        public readonly Bindable<TimeSpan> ShowDespawnTimerThreshold = new Bindable<TimeSpan>();
        public readonly Bindable<TimeSpan> ShowCaptureTimerThreshold = new Bindable<TimeSpan>();
        public readonly Bindable<int> ProductionFacilityOversightMinimumLevel = new Bindable<int>();
        public readonly Bindable<int> ProductionFacilityOversightBonus = new Bindable<int>();
        public readonly Bindable<TimeSpan> ProductionFacilityOversightDuration = new Bindable<TimeSpan>();

        private void OnEnable()
        {
            // The setting is a count of seconds, so new TimeSpan(0, 0, s) turns, for example, 90
            // into 00:01:30. The seconds argument may exceed 59, and TimeSpan normalises it.
            ShowDespawnTimerThreshold.Value = new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ShowDespawnTimerThresholdSeconds));
            ShowCaptureTimerThreshold.Value = new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ShowCaptureTimerThresholdSeconds));

            ProductionFacilityOversightMinimumLevel.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightUnlockLevel);
            ProductionFacilityOversightBonus.Value = GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightBonus);
            ProductionFacilityOversightDuration.Value = new TimeSpan(0, 0, GameDefinitions.GlobalSettingAsInt(GlobalSettings.ProductionFacilityOversightDuration));
        }
    }
}
