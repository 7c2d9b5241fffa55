/*
 * Binding-graph node that converts a TimeSpan input to a whole number of days, rounding instead of
 * truncating.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Conversions/TimeSpan To Days")]
  public class TimeSpanToDays : BinderNode {
    [NodeInput]
    [RestrictType(typeof(TimeSpan))]
    public BindReference Input = new BindReference();

    [NodeOutput]
    public readonly Bindable<Int32> Output = new Bindable<Int32>();

    public override void Refresh() {
      TimeSpan input = Input.GetValue<TimeSpan>();

      // Adding 0.5 before the truncating cast rounds halves up for positive spans: 2.5 days gives
      // 3 and 2.4 days gives 2.
      Output.Value = (int) (input.TotalDays + 0.5);
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { Input };
    }
  }

}
