/*
 * Binding-graph node that multiplies two float inputs and publishes the product through Output
 * whenever Refresh runs; it is the float counterpart of the int Multiply node.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Multiply (Float)")]
  public class MathMultiplyFloat : BinderNode {
    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference Second = new BindReference();

    [NodeOutput]
    public readonly Bindable<float> Output = new Bindable<float>();

    public override void Refresh() {
      // Fractional inputs keep their fractions, e.g. 1.5 and 4 give 6.
      Output.Value = First.GetValue<float>() * Second.GetValue<float>();
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }
}
