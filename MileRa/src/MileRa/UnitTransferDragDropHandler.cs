/*
 * Lets a squad view be dragged onto another squad view to swap their squads. Awake takes the drag
 * handler, drop handler and SquadView from the same object, and OnEnable and OnDisable add and
 * remove matching subscriptions. While a dragged object hovers, HandleDragCovered sets
 * OverValidSwap or OverInvalidSwap for display and HandleDragExit clears both. A drop asks
 * UnitTransferMenu.SwapSquads to swap, and a clone made for dragging gets the same squad but no
 * drop handler.
 */
using System;
using Lorsalio.UI;
using UnityEngine;
using Lorsalio.UI.Binding;

namespace MileRa
{
    // Dragging button for a squad view -- attached to SquadView
    public class UnitTransferDragDropHandler : MonoBehaviour
    {
        public SquadView view;
        InputDropHandler dropHandler;
        InputDragHandler dragHandler;

        public void Awake()
        {
            dropHandler = GetComponent<InputDropHandler>();
            dragHandler = GetComponent<InputDragHandler>();
            // The public view field is replaced here by the SquadView on the same object, so any
            // value set before Awake is lost.
            view = GetComponent<SquadView>();
        }

        /// <summary>
        /// Called when the component is enabled
        /// </summary>
        public void OnEnable()
        {
            if (dropHandler != null)
            {
                dropHandler.OnDrop += HandleDrop;
                dropHandler.OnDragCovered += HandleDragCovered;
                dropHandler.OnDragExit += HandleDragExit;
            }
            if (dragHandler != null)
            {
                dragHandler.OnClonedForDrag += HandleDragClone;
            }
        }

        /// <summary>
        /// Called when the component is disabled
        /// </summary>
        public void OnDisable()
        {
            if (dropHandler != null)
            {
                dropHandler.OnDrop -= HandleDrop;
                dropHandler.OnDragCovered -= HandleDragCovered;
                dropHandler.OnDragExit -= HandleDragExit;
            }
            if (dragHandler != null)
            {
                dragHandler.OnClonedForDrag -= HandleDragClone;
            }
        }

        private void HandleDragCovered(GameObject other, Vector2 delta)
        {
            // Returning early leaves both flags at their previous values.
            if (view == null || view.Item == null || other == null) return;

            UnitTransferDragDropHandler otherH = other.GetComponent<UnitTransferDragDropHandler>();

            // Make sure this drag is over a valid squad view
            if (otherH == null || otherH.view == null || otherH.view.Item == null)
                return;

            // A swap counts as valid only between different squads that BaseState also approves;
            // two views of the same squad always show as invalid.
            bool isValidSwap = view.Item.SquadId != otherH.view.Item.SquadId && MonoSingleton<BaseState>.Instance.IsValidSwap(view.Item, otherH.view.Item);

            OverValidSwap.Value = isValidSwap;
            OverInvalidSwap.Value = !isValidSwap;
        }

        private void HandleDragExit(GameObject other)
        {
            OverValidSwap.Value = false;
            OverInvalidSwap.Value = false;
        }

        private void HandleDrop(GameObject dropped, Vector2 dragStartPosition)
        {
            if (view == null || view.Item == null) return;

            SquadView otherView = dropped.GetComponent<SquadView>();

            // Make sure this is a squad view
            if (otherView == null || otherView.Item == null)
                return;

            // Check to make sure we are dragging two separate squads
            if (view.Item.SquadId == otherView.Item.SquadId)
                return;

            // SwapSquads checks validity again before sending the request.
            UnitTransferMenu.SwapSquads(view.Item, otherView.Item);
        }

        private void HandleDragClone(GameObject clone)
        {
            if (view == null) return;

            SquadView cloneView = clone.GetComponent<SquadView>();

            if (cloneView == null)
                return;

            // Delete the InputDropHandler from the cloned object
            UnityEngine.Object.Destroy(clone.GetComponent<InputDropHandler>());
            // Without its drop handler the dragged copy cannot receive drops itself, and giving it
            // the same squad lets a drop target read the squad from its SquadView.
            cloneView.Item = view.Item;
        }

        /// <summary>
        /// Bindable flags for the hover display; both are false once a drag leaves.
        /// </summary>
        public readonly Bindable<bool> OverValidSwap = new Bindable<bool>();
        public readonly Bindable<bool> OverInvalidSwap = new Bindable<bool>();
    }
}
