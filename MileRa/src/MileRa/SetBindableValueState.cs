/*
 * Battle presentation step that sets a bindable to a target value and can put back the value it
 * held before. Both values are resolved when Enter runs rather than at construction, and the
 * shorter constructors read the previous value from the binding itself.
 */
using Lorsalio.UI.Binding;
using System;
using UnityEngine;

namespace MileRa
{
    class SetBindableValueState<T> : BattlePresentationState
    {
        readonly Func<T> targetValueOnEnter, previousValueOnEnter;
        T targetValue, previousValue;
        readonly Bindable<T> binding;

        /// <summary>
        /// Wraps the fixed target in a lambda so all constructors share the Func form.
        /// </summary>
        public SetBindableValueState(Bindable<T> binding, T targetValueOnEnter) : this(binding, () => targetValueOnEnter, () => binding.Value)
        { }

        public SetBindableValueState(Bindable<T> binding, Func<T> targetValueOnEnter) : this(binding, targetValueOnEnter, () => binding.Value)
        { }

        public SetBindableValueState(Bindable<T> binding, Func<T> targetValueOnEnter, Func<T> previousValueOnEnter)
        {
            this.previousValueOnEnter = previousValueOnEnter;
            this.targetValueOnEnter = targetValueOnEnter;
            this.binding = binding;
        }

        public override void Enter(float elapsed, float timescale)
        {
            previousValue = previousValueOnEnter();
            targetValue = targetValueOnEnter();
        }

        public override void Apply() => binding.Value = targetValue;
        public override void Revert() => binding.Value = previousValue;
    }
}
