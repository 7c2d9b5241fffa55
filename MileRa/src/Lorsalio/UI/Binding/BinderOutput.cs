/*
 * Output node that copies the value of its single Source reference into Target each time Refresh
 * runs.
 */
namespace Lorsalio.UI.Binding {
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Serialization;

    [AddComponentMenu("")]
    [AddNodeMenu("Output", 1)]
    public class BinderOutput : BinderNode {
        /// <summary>
        /// Keeps values that were serialized under the old lowercase field name.
        /// </summary>
        [FormerlySerializedAs("source")]
        [NodeInput]
        public BindReference Source = new BindReference();


        [FormerlySerializedAs("target")]
        public BindTarget Target = new BindTarget();

        public override void Refresh() {
            // Skipped when Source is unset, Target is null or the component is disabled.
            if (Source.IsSet && Target != null && enabled) {
                Target.SetValue(Source.GetValue<object>());
            }
        }

        protected override void SetUpBindReferenceFields() {
            // Only Source is watched, so changes on the Target side never trigger Refresh.
            bindReferences = new List<BindReference> { Source };
        }
    }
}
