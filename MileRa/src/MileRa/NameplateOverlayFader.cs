/*
 * Zoom fader for a name plate. Instead of toggling its own canvases, it asks the linked
 * NamePlateOverlay to show or hide the land and objective canvases, as chosen by the two
 * serialized switches. It records the result in Visible, which the overlay's SetNameVisibility
 * also reads.
 */
using UnityEngine;

namespace MileRa
{
    public class NameplateOverlayFader : OverlayFader
    {
        [SerializeField]
        private bool affectLandNames;
        [SerializeField]
        private NamePlateOverlay nameplateOverlay;
        [SerializeField]
        private bool affectObjectiveNames = true;

        public bool AffectLandNames { get { return affectLandNames; } }
        public bool AffectObjectiveNames { get { return affectObjectiveNames; } }

        public override void OnEnable()
        {
            base.OnEnable();
            SetNameplateVisibility(TileOverlayManager.Instance.MapCameraCurrentZoom < fadeOutThreshold);
        }

        public override void UpdateEffect(float currentZoom)
        {
            bool enabled = currentZoom < fadeOutThreshold;
            // Acts only when the zoom crosses the threshold. For example, with a threshold of 1.2,
            // moving from zoom 1.0 to 1.1 changes nothing, while reaching 1.2 hides the names.
            if (enabled != Visible)
            {
                SetNameplateVisibility(enabled);
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
        }

        private void SetNameplateVisibility(bool enabled)
        {
            if (affectLandNames)
            {
                nameplateOverlay.SetLandNameVisibilityIfPossible(enabled);
            }
            if (affectObjectiveNames)
            {
                nameplateOverlay.SetObjectiveNameVisibilityIfPossible(enabled);
            }
            Visible = enabled;
        }
    }
}
