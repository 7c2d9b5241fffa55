/*
 * Binding-graph node that subtracts its second int input from its first and publishes the
 * difference through Output on each Refresh.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Subtract")]
  public class MathSubtract : BinderNode {
    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference Second = new BindReference();

    [NodeOutput]
    public readonly Bindable<int> Output = new Bindable<int>();

    public override void Refresh() {
      // Order matters: this is First minus Second, so 3 and 10 give -7.
      Output.Value = First.GetValue<int>() - Second.GetValue<int>();
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }
}
