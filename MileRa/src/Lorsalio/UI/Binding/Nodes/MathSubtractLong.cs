/*
 * Binding-graph node that subtracts two 64-bit integer inputs, First minus Second, and publishes
 * the difference through Output on each Refresh.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Subtract Long")]
  public class MathSubtractLong : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Int64))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(Int64))]
    public BindReference Second = new BindReference();

    [NodeOutput]
    public readonly Bindable<Int64> Output = new Bindable<Int64>();

    public override void Refresh() {
      // Reading both inputs as Int64 keeps values past the int range exact, e.g. 3000000000 minus
      // 1 gives 2999999999.
      Output.Value = First.GetValue<Int64>() - Second.GetValue<Int64>();
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }
}
