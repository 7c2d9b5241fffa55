/*
 * Output binder that stays visible in the Inspector and can negate a boolean source before writing
 * it.
 */
namespace Lorsalio.UI.Binding {
    using UnityEngine;

    [AddComponentMenu("Lorsalio UI/Binding/Binder (Simple)")]
    public class SimpleBinder : BinderOutput {

        public override bool ShowInNodeEditor => false;

        [SerializeField]
        private bool invertIfBool = false;

        public override void Refresh() {
            if (Source.IsSet && Target != null && enabled) {
                // Negation applies only when the source's ValueType is exactly bool; any other
                // type passes through unchanged even when invertIfBool is set.
                if (invertIfBool && Source.ValueType == typeof(bool)) {
                    // This one we invert!
                    Target.SetValue(!Source.GetValue<bool>());
                } else { 
                    Target.SetValue(Source.GetValue<object>());
                }
            }
        }
    }

}
