/*
 * Mirrors the map's teleport mode into a bindable bool for page content. While enabled it listens
 * to MapView's static change event, and it takes its first value from the MapView singleton, or
 * false when there is none.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class TeleportModeBindable : GuiPageContent
    {
        public readonly Bindable<bool> MapInTeleportMode = new Bindable<bool>();

        public void OnEnable()
        {
            MapView.onTeleportModeChanged += MapTeleportModeChanged;
            // The current state is read here because the event only reports later changes.
            MapInTeleportMode.Value = MonoSingleton<MapView>.Instance != null ? MonoSingleton<MapView>.Instance.InTeleportMode : false;
        }

        public void OnDisable()
        {
            MapView.onTeleportModeChanged -= MapTeleportModeChanged;
        }

        public void CancelTeleportMode()
        {
            if(MonoSingleton<MapView>.Instance != null)
            {
                MonoSingleton<MapView>.Instance.CancelTeleportMode();
            }
        }

        private void MapTeleportModeChanged(bool value)
        {
            MapInTeleportMode.Value = value;
        }
    }
}
