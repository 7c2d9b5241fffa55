/*
 * An emittable resource placed in the world rather than on the UI canvas. Its position is
 * projected through the camera tagged City Camera, and its size can be set directly.
 */
using UnityEngine;

namespace MileRa
{
    public class WorldSpaceEmittableResource : EmittableResource
    {
        [SerializeField]
        private Rect overrideRect = new Rect();

        public override Rect EmitterRect
        {
            get
            {
                // A rect with zero width and height counts as unset, so the RectTransform size is
                // used instead.
                if (overrideRect.width == 0 && overrideRect.height == 0)
                {
                    return ((RectTransform)transform).rect;
                }

                return overrideRect;
            }
        }

        /// <summary>
        /// base.OnEnable is not called, so the UI camera lookup is skipped and the city camera is
        /// used for projection.
        /// </summary>
        protected override void OnEnable()
        {
            if (this.viewingCamera == null)
            {
                string cameraTag = "City Camera";
                GameObject viewingCameraGameObject = GameObject.FindWithTag(cameraTag);
                if (viewingCameraGameObject != null)
                {
                    this.viewingCamera = viewingCameraGameObject.GetComponent<Camera>();
                }
            }
        }
    }
}
