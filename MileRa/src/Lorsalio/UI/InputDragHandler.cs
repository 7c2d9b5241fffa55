using System;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine;

namespace Lorsalio.UI
{
    /// <summary>
    /// Drags a copy of this object with the finger. A touch that starts on this object and is still
    /// held TimeToBeginDrag seconds later clones it under DragAreaRoot; the copy then follows the
    /// touch, and the InputDropHandlers under DragArea are told when it covers them, leaves them,
    /// and is released over them (with this object and the position the drag started at).
    /// </summary>
    public class InputDragHandler : MonoBehaviour
    {
        public GameObject DragArea;
        public GameObject DragAreaRoot;
        public float TimeToBeginDrag;

        public readonly Bindable<bool> IsBeingDragged = new Bindable<bool>();

        /// <summary>
        /// Raised with the copy as soon as it exists, before it first moves.
        /// </summary>
        public event Action<GameObject> OnClonedForDrag = delegate { };

        bool touchStartedHere;
        float touchStartTime;
        Vector2 dragStartPosition;
        GameObject draggingObject;
        InputDropHandler coveredHandler;

        protected virtual void OnEnable()
        {
            GestureMonitor.DragHandlers2D += OnDrag;
            GestureMonitor.ReleaseHandlers += OnEndDrag;
        }

        protected virtual void OnDisable()
        {
            GestureMonitor.DragHandlers2D -= OnDrag;
            GestureMonitor.ReleaseHandlers -= OnEndDrag;
            StopDragging();
        }

        public virtual void OnDrag(Vector2 displacement, Vector2 position, Collider2D collider, bool isOverUIElement, bool isFirstTouch)
        {
            if (isFirstTouch)
            {
                touchStartedHere = ScreenRect(transform).Contains(position);
                touchStartTime = Time.time;
                dragStartPosition = position;
            }
            if (!touchStartedHere) return;

            if (draggingObject == null)
            {
                if (Time.time - touchStartTime < TimeToBeginDrag) return;
                draggingObject = InstantiateDraggingObject(position);
                if (draggingObject == null) return;
                OnClonedForDrag(draggingObject);
                IsBeingDragged.Value = true;
            }

            draggingObject.transform.position = position;

            InputDropHandler target = DropHandlerAt(position);
            if (coveredHandler != null && coveredHandler != target) coveredHandler.DragExit(gameObject);
            coveredHandler = target;
            if (target != null) target.DragCovered(gameObject, displacement);
        }

        public virtual void OnEndDrag(Vector2 displacement, Vector2 position, bool isOverUIElement)
        {
            if (draggingObject != null)
            {
                InputDropHandler target = DropHandlerAt(position);
                if (target != null) target.Drop(gameObject, dragStartPosition);
            }
            StopDragging();
        }

        /// <summary>
        /// The copy that follows the touch: this object cloned under DragAreaRoot at the touch
        /// position, with its own drag handlers switched off.
        /// </summary>
        protected virtual GameObject InstantiateDraggingObject(Vector2 position)
        {
            Transform root = DragAreaRoot != null ? DragAreaRoot.transform : transform.parent;
            GameObject clone = Instantiate(gameObject, root);
            foreach (InputDragHandler handler in clone.GetComponentsInChildren<InputDragHandler>(true))
            {
                handler.enabled = false;
            }
            clone.transform.position = position;
            return clone;
        }

        void StopDragging()
        {
            touchStartedHere = false;
            if (coveredHandler != null)
            {
                coveredHandler.DragExit(gameObject);
                coveredHandler = null;
            }
            if (draggingObject != null)
            {
                Destroy(draggingObject);
                draggingObject = null;
                IsBeingDragged.Value = false;
            }
        }

        InputDropHandler DropHandlerAt(Vector2 position)
        {
            if (DragArea == null) return null;
            foreach (InputDropHandler handler in DragArea.GetComponentsInChildren<InputDropHandler>())
            {
                if (!TransformUtils.IsParentOf(handler.transform, draggingObject.transform) && ScreenRect(handler.transform).Contains(position)) return handler;
            }
            return null;
        }

        static Rect ScreenRect(Transform target)
        {
            Canvas canvas = ObjectUtils.GetComponentInSelfOrParent<Canvas>(target.gameObject);
            return target.CalculateScreenRect(canvas != null ? canvas.worldCamera : null);
        }
    }
}
