/*
 * Binding-graph node that splits a Vector2 input into its x and y components, each published as a
 * separate float output.
 */
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Conversions/Vector2 Splitter")]
  public class Vector2Splitter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Vector2))]
    public BindReference First = new BindReference();

    [NodeOutput]
    public readonly Bindable<float> X = new Bindable<float>();

    [NodeOutput]
    public readonly Bindable<float> Y = new Bindable<float>();

    public override void Refresh() {
      Vector2 vector = First.GetValue<Vector2>();

      // Both outputs are set in the same Refresh, so (3, -1) yields X 3 and Y -1 together.
      X.Value = vector.x;
      Y.Value = vector.y;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First };
    }
  }
}
