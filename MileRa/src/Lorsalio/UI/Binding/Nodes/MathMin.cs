/*
 * Binding-graph node that outputs the smaller of two float inputs, recomputed each time Refresh
 * runs and published through the Output bindable.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Min")]
  public class MathMin : BinderNode {
    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference Second = new BindReference();

    [NodeOutput]
    public readonly Bindable<float> Output = new Bindable<float>();

    public override void Refresh() {
      // Mathf.Min picks the lesser value, e.g. 3.5 and -1 give -1.
      Output.Value = Mathf.Min(First.GetValue<float>(), Second.GetValue<float>());
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }
}
