/*
 * Converts a TimeSpan input to a whole number of seconds on each Refresh and publishes it as an
 * Int32 on Output.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Conversions/TimeSpan To Seconds")]
  public class TimeSpanToSeconds : BinderNode {
    [NodeInput]
    [RestrictType(typeof(TimeSpan))]
    public BindReference Input = new BindReference();

    [NodeOutput]
    public readonly Bindable<Int32> Output = new Bindable<Int32>();

    public override void Refresh() {
      // Spans longer than Int32.MaxValue seconds, about 68 years, do not fit the Int32 output.
      TimeSpan input = Input.GetValue<TimeSpan>();

      // Same rounding in seconds: 59.5 gives 60; for negative spans truncation moves toward zero.
      Output.Value = (int) (input.TotalSeconds + 0.5);
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { Input };
    }
  }

}
