/*
 * Binding-graph node that multiplies two int inputs and publishes the integer product through
 * Output whenever Refresh runs.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Multiply")]
  public class MathMultiply : BinderNode {
    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference Second = new BindReference();

    [NodeOutput]
    public readonly Bindable<int> Output = new Bindable<int>();

    public override void Refresh() {
      // Both inputs are read as int, so the product stays integral, e.g. 7 and 6 give 42.
      Output.Value = First.GetValue<int>() * Second.GetValue<int>();
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }
}
