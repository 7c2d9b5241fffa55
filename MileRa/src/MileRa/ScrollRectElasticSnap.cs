using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa
{
    /// <summary>
    /// Horizontal scroll rect that reports where a drag was released and can glide to a
    /// normalised position. Picking the position to snap to is left to the listener.
    /// </summary>
    public class ScrollRectElasticSnap : ScrollRect
    {
        [SerializeField] private float snapSpeed = 10f;
        [SerializeField] private float snapTolerance = 0.001f;

        private bool snapping;
        private float snapTarget;

        /// <summary>
        /// Horizontal normalised position and the scroll velocity when the drag ended.
        /// </summary>
        public event Action<float, Vector2> _onReleased = delegate { };

        public bool IsDragging { get; private set; }

        /// <summary>
        /// An instant snap jumps at once; otherwise the content glides there, and a new drag
        /// cancels the glide.
        /// </summary>
        public void SnapTo(float normalizedPosition, bool instant)
        {
            StopMovement();
            if (instant)
            {
                snapping = false;
                horizontalNormalizedPosition = normalizedPosition;
            }
            else
            {
                snapping = true;
                snapTarget = normalizedPosition;
            }
        }

        public override void OnBeginDrag(PointerEventData eventData)
        {
            snapping = false;
            IsDragging = true;
            base.OnBeginDrag(eventData);
        }

        public override void OnEndDrag(PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            IsDragging = false;
            _onReleased(horizontalNormalizedPosition, velocity);
        }

        protected override void LateUpdate()
        {
            base.LateUpdate();

            if (snapping)
            {
                float position = Mathf.Lerp(horizontalNormalizedPosition, snapTarget, snapSpeed * Time.unscaledDeltaTime);
                if (Mathf.Abs(position - snapTarget) < snapTolerance)
                {
                    position = snapTarget;
                    snapping = false;
                }
                // Elastic inertia would carry the content on past the target.
                velocity = Vector2.zero;
                horizontalNormalizedPosition = position;
            }
        }
    }
}
