/*
 * Enlarges an overlay as the camera zoom rises above the original zoom, scaling from the local
 * scale captured at first enable. Scaling pauses while the linked fader and name plate are hidden.
 */
using UnityEngine;

namespace MileRa
{
    public class OverlayScaler : OverlayZoomEffect
    {
        [SerializeField]
        private OverlayFader fader;
        [SerializeField]
        private NamePlateOverlay nameplateOverlay;
        private Vector3 originalScale = Vector3.one;
        private float lastKnownZoomChange = 1;

        public override void OnEnable()
        {
            base.OnEnable();
            UpdateEffect(TileOverlayManager.Instance.MapCameraCurrentZoom);
        }

        public override void OnDisable()
        {
            base.OnDisable();
        }

        public override void UpdateEffect(float currentZoom)
        {
            if (EarlyOut()) return;

            // The scale factor is one plus how far the zoom is above the original, and never less
            // than 1. For example, an original zoom of 1.0 and a current zoom of 1.5 give 1.5
            // times the original scale, while a current zoom of 0.8 gives 1.
            float zoomChange = Mathf.Max(1 + (currentZoom - originalZoom), 1);
            if (zoomChange >= 1 && lastKnownZoomChange != zoomChange)
            {
                transform.localScale = originalScale * zoomChange;
                // Remembering the last factor skips rewriting the scale when the zoom has not
                // changed it.
                lastKnownZoomChange = zoomChange;
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
            // Runs once, through the base OnEnable, before the first UpdateEffect, so the captured
            // scale is the one set on the object.
            originalScale = transform.localScale;
        }

        private bool EarlyOut()
        {
            if (fader == null) return false; // First check if there is a Fader component to worry about
            if (nameplateOverlay == null) return !fader.Visible; // Match the fading behavior of Nameplates

            // With both linked, scaling is skipped only when the fader is hidden and neither name
            // canvas is showing.
            return !fader.Visible && !nameplateOverlay.LandNamesVisible && !nameplateOverlay.ObjectiveNamesVisible;
        }
    }
}
