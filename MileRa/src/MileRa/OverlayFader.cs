/*
 * Enables a set of canvases while the camera zoom is below fadeOutThreshold and disables them at
 * or above it. Visible records the last applied state, so UpdateEffect only touches the canvases
 * when that state flips.
 */
using UnityEngine;

namespace MileRa
{
    public class OverlayFader : OverlayZoomEffect
    {
        [SerializeField]
        protected float fadeOutThreshold = 1.2f;
        [SerializeField]
        private Canvas[] canvases = new Canvas[1];

        public bool Visible { get; protected set; }

        public override void OnEnable()
        {
            base.OnEnable();

            if (canvases.Length > 0)
            {
                SetCanvasVisibility(TileOverlayManager.Instance.MapCameraCurrentZoom < fadeOutThreshold);
            }
        }

        public override void UpdateEffect(float currentZoom)
        {
            bool enabled = currentZoom < fadeOutThreshold;
            if (enabled != Visible)
            {
                SetCanvasVisibility(enabled);
            }
        }

        protected override void Initialise()
        {
            base.Initialise();
        }

        private void SetCanvasVisibility(bool enabled)
        {
            for (int i = 0; i < canvases.Length; i++)
            {
                // Empty slots are skipped, but Visible is still updated, so a fader with no
                // canvases still reports the zoom state.
                if (canvases[i] != null)
                {
                    canvases[i].enabled = enabled;
                }
            }
            Visible = enabled;
        }
    }
}
