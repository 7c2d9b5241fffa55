/*
 * Node that adds a TimeSpan input to a DateTime input and outputs the resulting date on each
 * Refresh.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Offsets a date with a TimeSpan (add only)
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Time/Date Offset", int.MaxValue)]
    public class DateOffset : BinderNode
    {
        [NodeInput]
        [RestrictType(typeof(System.DateTime))]
        public BindReference Input = new BindReference();

        [NodeInput]
        [RestrictType(typeof(System.TimeSpan))]
        public BindReference Offset = new BindReference();

        [NodeOutput]
        public readonly Bindable<System.DateTime> Output = new Bindable<System.DateTime>();

        public override void Refresh()
        {
            // Example: noon on the 10th plus a 36-hour offset gives midnight at the start of the
            // 12th; the + operator throws if the result leaves the DateTime range.
            Output.Value = Input.GetValue<System.DateTime>() + Offset.GetValue<System.TimeSpan>();
        }

        protected override void SetUpBindReferenceFields() { bindReferences = new List<BindReference> { Input, Offset }; }
    }
}
