/*
 * Turns a UI element into a source of resource fly-outs. It supplies a resource amount, a position
 * in the attraction canvas's reference space, a size and a sprite.
 * QueueEmissionWithAttractionManager hands the element to the ResourceAttractionManager singleton,
 * which reads those values to set up a pooled emitter.
 */
using UnityEngine;

namespace MileRa
{
    public class EmittableResource : MonoBehaviour
    {
        public ResourceAmount EmitterResourceAmount;

        protected Camera viewingCamera;

        public virtual Vector3 EmitterPosition => GetScreenPosition();

        /// <summary>
        /// Casts the transform to RectTransform, so the object needs one unless a subclass
        /// overrides this property.
        /// </summary>
        public virtual Rect EmitterRect => ((RectTransform)transform).rect;

        public void QueueEmissionWithAttractionManager()
        {
            MonoSingleton<ResourceAttractionManager>.Instance.QueueEmission(this);
        }

        public Sprite GetSprite()
        {
            UnityEngine.UI.Image image = GetComponent<UnityEngine.UI.Image>();
            if (image != null)
            {
                return image.sprite;
            }

            return null;
        }

        protected virtual void OnEnable()
        {
            // The camera is looked up only while unset, so a camera assigned earlier is kept.
            if (viewingCamera == null)
            {
                string cameraTag = "UI Camera";
                GameObject viewingCameraGameObject = GameObject.FindWithTag(cameraTag);
                if (viewingCameraGameObject != null)
                {
                    viewingCamera = viewingCameraGameObject.GetComponent<Camera>();
                }
            }
        }

        private Vector3 GetScreenPosition()
        {
            Vector3 ViewportPosition = viewingCamera.WorldToViewportPoint(transform.position);

            float referenceWidth = MonoSingleton<ResourceAttractionManager>.Instance
                .ResourceAttractionCanvasScaler.referenceResolution.x;
            float referenceHeight = MonoSingleton<ResourceAttractionManager>.Instance
                .ResourceAttractionCanvasScaler.referenceResolution.y;

            // Viewport coordinates run from 0 to 1, and subtracting half the reference size
            // centres them on the origin. For example, with a 1920 by 1080 reference, viewport
            // (0.75, 0.5) becomes (480, 0).
            float xPosition = (ViewportPosition.x * referenceWidth) - (referenceWidth / 2);
            float yPosition = (ViewportPosition.y * referenceHeight) - (referenceHeight / 2);

            Vector3 position = new Vector3(xPosition, yPosition, 0);

            return position;
        }
    }
}
