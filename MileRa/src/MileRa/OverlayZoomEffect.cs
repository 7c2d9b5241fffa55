/*
 * Base for zoom-driven overlay effects. On first enable it records the map camera's original zoom.
 * It registers itself with TileOverlayManager on enable and unregisters on disable. UpdateEffect
 * receives a zoom value and does nothing here.
 */
using UnityEngine;

namespace MileRa
{
    public class OverlayZoomEffect : MonoBehaviour
    {
        protected bool initialised = false;
        protected float originalZoom = 1f;

        public virtual void OnEnable()
        {
            if (!initialised)
            {
                Initialise();
            }

            TileOverlayManager.Instance.TrackOverlayEffect(this);
        }

        public virtual void OnDisable()
        {
            TileOverlayManager.Instance.UntrackOverlayEffect(this);
        }

        public virtual void UpdateEffect(float currentZoom)
        {
        }

        protected virtual void Initialise()
        {
            originalZoom = TileOverlayManager.Instance.MapCameraOriginalZoom;
            // Marks initialisation done, so later enables keep the first recorded zoom.
            initialised = true;
        }
    }
}
