/*
 * Node that reads a TimeSpan and a DateTime from its two inputs and outputs their sum on each
 * Refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes
{
    /// <summary>
    /// Given a TimeSpan and a DateTime, returns the input DateTime with input TimeSpan added
    /// </summary>
    [AddComponentMenu("")]
    [AddNodeMenu("Time/AddToDateTime", int.MaxValue)]
    public class AddToDateTime : BinderNode
    {
        [RestrictType(typeof(TimeSpan))]
        [NodeInput]
        public BindReference TimeSpanToAdd = new BindReference();

        [RestrictType(typeof(DateTime))]
        [NodeInput]
        public BindReference DateTimeToAddTo = new BindReference();

        [NodeOutput]
        public Bindable<DateTime> Output = new Bindable<DateTime>();

        public override void Refresh()
        {
            var _timeSpanToAdd = TimeSpanToAdd.GetValue<TimeSpan>();
            var _dateTimeToAddTo = DateTimeToAddTo.GetValue<DateTime>();

            // DateTime.Add returns a new value and throws if the sum falls outside the DateTime
            // range; for example, 23:00 plus a two-hour span gives 01:00 on the next day.
            Output.Value = _dateTimeToAddTo.Add(_timeSpanToAdd);
        }

        /// <summary>
        /// Registers both inputs, in this order, as this node's bind references.
        /// </summary>
        protected override void SetUpBindReferenceFields() { bindReferences = new List<BindReference> { TimeSpanToAdd, DateTimeToAddTo }; }
    }
}
