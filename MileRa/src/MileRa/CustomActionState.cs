/*
 * Runs one callback when its step is applied and another when it is reverted, so both must be
 * non-null; it finishes at once and predicts zero duration.
 */
using System;

namespace MileRa
{
    internal class CustomActionState : BattlePresentationState
    {
        private Action apply;
        private Action revert;

        public CustomActionState(Action apply, Action revert)
        {
            this.apply  = apply;
            this.revert = revert;
        }

        public override void Apply()
        {
            apply.Invoke();
        }

        public override void Revert()
        {
            revert.Invoke();
        }
    }
}
