/*
 * A horizontal ScrollRect that rests on one child of its content's LayoutGroup at a time. Child i
 * of n sits at horizontalNormalizedPosition i/(n-1). OnBeginDrag records the start index and its
 * neighbours, and OnEndDrag scores the swipe from displacement and velocity and calls SnapTo.
 * LateUpdate eases the position toward TargetIndex along the easing curve and can auto-advance
 * every autoScroll seconds. It also raises TargetIndexChanged and ChildCountChanged when those
 * values change. The child list is read from the LayoutGroup by reflection and cached on first
 * access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace MileRa
{
    public class Carousel : ScrollRect
    {
        [Serializable]
        public class CarouselEvent : UnityEvent<int> { }

        /// <summary>
        /// Maps snap progress from 0 to 1 onto the interpolation fraction. The default is linear.
        /// </summary>
        [SerializeField] private AnimationCurve easing = AnimationCurve.Linear(0, 0, 1, 1);

        /// <summary>
        /// minSnapSpeed sets the lowest snap speed, in elements per second before scaling.
        /// speedMultiplier scales every snap.
        /// </summary>
        [SerializeField] private float minSnapSpeed = 1.0f;
        [SerializeField] private float speedMultiplier = 2.0f;

        /// <summary>
        /// Swipe score, in element widths, that must be exceeded to move to a neighbour.
        /// </summary>
        [SerializeField] [Range(0.1f, 0.9f)] [Tooltip("How easily the carousel can be moved to the next element")]
        private float threshold = 0.3f;

        /// <summary>
        /// Weights applied to the dragged distance and to the release velocity when the swipe score
        /// is built.
        /// </summary>
        [SerializeField] [Range(0f, 1f)] private float displacementWeight = 1.0f;
        [SerializeField] [Range(0f, 1f)] private float velocityWeight = 0.5f;
        /// <summary>
        /// Seconds between automatic advances to the next child. Zero or less turns auto-scroll
        /// off.
        /// </summary>
        [SerializeField] private float autoScroll = 0f;

        [SerializeField] public CarouselEvent TargetIndexChanged = new CarouselEvent();
        [SerializeField] public CarouselEvent ChildCountChanged = new CarouselEvent();

        /// <summary>
        /// Rounds the position to the nearest index and clamps it. For example, with 5 children,
        /// position 0.6 maps to 2.4, which rounds to 2.
        /// </summary>
        public int CurrentIndex => Mathf.Clamp(Mathf.RoundToInt(PositionToIndex(horizontalNormalizedPosition)), 0, Children.Count - 1);
        public int TargetIndex { get; private set; }
        /// <summary>
        /// Holds the LayoutGroup's own list object, not a copy, so count changes show through it.
        /// If GetChildren returns null, nothing is cached and the lookup is retried on the next
        /// access.
        /// </summary>
        public List<RectTransform> Children => children = children ?? GetChildren();

        public T GetCurrentElement<T>() where T : Component
        {
            if (layoutGroup == null)
            {
                return default(T);
            }

            Transform currentChild = content.GetChild(CurrentIndex);
            if (currentChild == null)
            {
                return default(T);
            }

            return currentChild.GetComponent<T>();
        }

        private LayoutGroup layoutGroup;

        private int startIndex;

        private int prevIndex;
        private int nextIndex;

        private bool dragging;
        private float snapSpeed = 0f;
        private float snapTime = 0f;
        private float snapStartPos = 0f;
        private bool snapTo = false;
        private float scrollTime = 0f;

        private bool initialised;

        private int lastIndex;
        private int lastElementCount;

        private List<RectTransform> children;
        private RectTransform rectTransform;

        public override void OnBeginDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            // prevIndex and nextIndex are clamped, so at either end they equal startIndex.
            startIndex = Mathf.RoundToInt(PositionToIndex(horizontalNormalizedPosition));
            prevIndex = Mathf.Max(startIndex - 1, 0);
            nextIndex = Mathf.Min(startIndex + 1, Children.Count - 1);

            dragging = true;
            base.OnBeginDrag(eventData);
        }

        public override void OnEndDrag(UnityEngine.EventSystems.PointerEventData eventData)
        {
            base.OnEndDrag(eventData);
            // With fewer than two children there is no neighbour to move to, so no snap is
            // started.
            if (Children.Count <= 1)
            {
                return;
            }

            dragging = false;

            // Drag distance in element widths. For example, with 5 children, starting at index 1
            // (0.25) and released at 0.4, the distance is 0.15 × 4 = 0.6, then times the weight.
            float displacement = displacementWeight * PositionToIndex(horizontalNormalizedPosition - IndexToPosition(startIndex));
            // Negated because dragging content left, which gives negative x velocity, moves toward
            // higher indices. Dividing by the carousel's own width turns the velocity into element
            // widths per second.
            float velocity = velocityWeight * -this.velocity.x / rectTransform.rect.width;
            float absVelocity = Mathf.Abs(this.velocity.x / rectTransform.rect.width);

            float swipe = displacement + velocity;
            // A drag of a full element or more snaps to the nearest index instead of only one
            // step.
            if (Mathf.Abs(displacement) >= 1.0f)
            {
                SnapTo(CurrentIndex);
            }
            else if (swipe > threshold)
            {
                SnapTo(nextIndex, absVelocity);
            }
            else if (swipe < -threshold)
            {
                SnapTo(prevIndex, absVelocity);
            }
            else
            {
                SnapTo(startIndex);
            }

            // Restarts the auto-scroll countdown after a manual swipe.
            scrollTime = 0.0f;
        }

        public void SnapTo(int index)
        {
            SnapTo(index, minSnapSpeed);
        }

        public void SnapTo(int index, float speed)
        {
            TargetIndex = index;
            snapTo = true;
            snapTime = 0;
            scrollTime = 0;
            // Converts elements per second into normalized position per second. For example, speed
            // 1 with multiplier 2 and 5 children gives 2/4 = 0.5 per second, so one step (0.25)
            // takes 0.5 s.
            snapSpeed = (Mathf.Max(minSnapSpeed, speed) * speedMultiplier) / (Children.Count - 1);
            snapStartPos = horizontalNormalizedPosition;
        }

        protected override void LateUpdate()
        {
            // On the first frame the position is set exactly onto the nearest child, and that
            // child becomes the target.
            if (!initialised)
            {
                lastIndex = CurrentIndex;
                TargetIndex = lastIndex;
                lastElementCount = Children.Count;
                horizontalNormalizedPosition = IndexToPosition(TargetIndex);
                initialised = true;
            }

            // While a drag is in progress, neither snapping nor auto-scroll touches the position.
            if (!dragging)
            {
                if (snapTo)
                {
                    float target = IndexToPosition(TargetIndex);
                    float dist = Mathf.Abs(snapStartPos - target);

                    // Progress is elapsed time × speed ÷ distance, so the duration is distance ÷
                    // snapSpeed whatever the easing curve is. A zero distance finishes at once.
                    float t = dist == 0 ? 1.0f : Mathf.Clamp01((snapTime * snapSpeed) / dist);
                    // Easing is applied only while t < 1, so the final frame lands exactly on the
                    // target before snapping stops.
                    if (t == 1f)
                    {
                        snapTo = false;
                    }
                    else
                    {
                        t = easing.Evaluate(t);
                    }

                    horizontalNormalizedPosition = Mathf.Lerp(snapStartPos, target, t);
                    // The timer is advanced after use, so the first snap frame stays at the start
                    // position.
                    snapTime += Time.deltaTime;
                }
                else if ((autoScroll > 0) && (Children.Count > 0))
                {
                    if (scrollTime >= autoScroll)
                    {
                        scrollTime = 0;
                        // Wraps from the last child back to index 0.
                        SnapTo((CurrentIndex + 1) % Children.Count);
                    }
                    else
                    {
                        scrollTime += Time.deltaTime;
                    }
                }
            }

            // ScrollRect's own per-frame update runs after the snap has written the position.
            base.LateUpdate();

            // TargetIndexChanged fires on the frame after SnapTo sets a new target, not when the
            // animation arrives.
            int newIndex = TargetIndex;
            if (lastIndex != newIndex)
            {
                lastIndex = newIndex;
                TargetIndexChanged.Invoke(newIndex);
            }

            int newElementCount = Children.Count;
            if (lastElementCount != newElementCount)
            {
                lastElementCount = newElementCount;
                ChildCountChanged.Invoke(newElementCount);
                // A new child count changes the index-to-position mapping, so the carousel
                // re-snaps to its nearest child.
                SnapTo(CurrentIndex);
            }
        }

        protected override void Awake()
        {
            base.Awake();
            ValidateLayout();
        }

        private void ValidateLayout()
        {
            rectTransform = GetComponent<RectTransform>();

            if (content != null && layoutGroup == null)
            {
                // Only the content's own LayoutGroup is looked up. Children nested deeper are not
                // searched.
                layoutGroup = content.GetComponent<LayoutGroup>();
            }
        }

        private float IndexToPosition(int index)
        {
            // With 0 or 1 children every index maps to position 0.
            return Children.Count > 1 ? (float)index / (Children.Count - 1) : 0f;
        }

        private float PositionToIndex(float position)
        {
            return position * (Children.Count - 1);
        }

        private List<RectTransform> GetChildren()
        {
            if (layoutGroup == null)
            {
                ValidateLayout();
                if (layoutGroup == null)
                {
                    return null;
                }
            }

            BindingFlags bindingFlags = BindingFlags.NonPublic | BindingFlags.Instance;
            FieldInfo childrenInfo = typeof(LayoutGroup).GetField("m_RectChildren", bindingFlags);
            // Reflection returns the reference held in the LayoutGroup's private m_RectChildren
            // field.
            return (List<RectTransform>)childrenInfo.GetValue(layoutGroup);
        }
    }
}
