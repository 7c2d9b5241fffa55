/*
 * Battle presentation step that shows or hides a grid slot's occupant: its mesh renderer, its
 * first child Image, its effects root and its HUD root. Enter takes a snapshot of their current
 * states. Apply sets mesh, image and effects from one flag and the HUD from its own flag, and
 * Revert restores the snapshot, so Enter has to run before Revert.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MileRa
{
    class SetAnimationVisibilityState : BattlePresentationState
    {
        readonly BattleGridSlot slot;
        readonly bool visible, hudVisible;
        bool imageVisibleOnEnter, meshVisibleOnEnter, hudVisibleOnEnter, skillEffectVisibleOnEnter;

        public SetAnimationVisibilityState(BattleGridSlot slot, bool visible, bool hudVisible)
        {
            this.slot = slot;
            this.visible = visible;
            this.hudVisible = hudVisible;
        }

        public override void Enter(float elapsed, float timescale)
        {
            // This records activeInHierarchy, but SetActive sets the object's own flag, so a root
            // hidden by an inactive parent is restored as inactive.
            hudVisibleOnEnter = slot.OccupantBindings.HUDRoot.activeInHierarchy;
            skillEffectVisibleOnEnter = slot.OccupantBindings.EffectsRoot.activeInHierarchy;
            // This records the renderer's enabled flag, which is what SetVisible toggles.
            meshVisibleOnEnter = slot.AnimationRoot.GetComponent<MeshRenderer>().enabled;
            // The search includes inactive children; when a slot has no Image, the image flag
            // keeps its earlier value.
            var image = slot.AnimationRoot.GetComponentInChildren<Image>(true);
            if (image != null)
                imageVisibleOnEnter = slot.AnimationRoot.GetComponentInChildren<Image>(true).enabled;
        }

        public override void Apply()
        {
            SetVisible(visible, visible, visible, hudVisible);
        }

        public override void Revert()
        {
            SetVisible(meshVisibleOnEnter, imageVisibleOnEnter, skillEffectVisibleOnEnter, hudVisibleOnEnter);
        }

        void SetVisible(bool meshVisible, bool imageVisible, bool skillEffectVisible, bool hudVisible)
        {
            slot.OccupantBindings.HUDRoot.SetActive(hudVisible);
            slot.OccupantBindings.EffectsRoot.SetActive(skillEffectVisible);
            slot.AnimationRoot.GetComponent<MeshRenderer>().enabled = meshVisible;
            var image = slot.AnimationRoot.GetComponentInChildren<Image>(true);
            if (image != null)
                slot.AnimationRoot.GetComponentInChildren<Image>(true).enabled = imageVisible;
        }
    }
}
