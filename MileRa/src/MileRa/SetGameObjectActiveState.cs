/*
 * Battle presentation step that sets a GameObject's own active flag, saving the flag at Enter so
 * Revert can restore it.
 */
using UnityEngine;

namespace MileRa
{
    class SetGameObjectActiveState : BattlePresentationState
    {
        readonly GameObject target;
        readonly bool active;
        bool initialState;

        public SetGameObjectActiveState(GameObject target, bool active)
        {
            this.target = target;
            this.active = active;
        }
        /// <summary>
        /// activeSelf ignores parent objects, which matches what SetActive changes.
        /// </summary>
        public override void Enter(float elapsed, float timescale) => initialState = target.activeSelf;
        public override void Apply() => target.SetActive(active);
        public override void Revert() => target.SetActive(initialState);
    }
}
