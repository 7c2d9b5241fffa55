/*
 * Computes the straight-line distance between two Vector2 inputs on each Refresh and publishes it
 * as a float on Distance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Math/Vector Distance")]
  public class VectorDistance : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Vector2))]
    public BindReference First = new BindReference();

    [NodeInput]
    [RestrictType(typeof(Vector2))]
    public BindReference Second = new BindReference();

    /// <summary>
    /// The value is never negative, since magnitude is a length, and identical inputs give 0.
    /// </summary>
    [NodeOutput]
    public readonly Bindable<float> Distance = new Bindable<float>();

    public override void Refresh() {
      // Euclidean distance, independent of order: (0,0) and (3,4) give 5.
      Distance.Value = (First.GetValue<Vector2>() - Second.GetValue<Vector2>()).magnitude;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { First, Second };
    }
  }

}
