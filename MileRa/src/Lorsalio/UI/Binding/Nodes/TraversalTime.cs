/*
 * Binding-graph node that turns a distance and a speed into the time needed to cover that
 * distance, published as a TimeSpan.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Math/Traversal Time")]
  public class TraversalTime : BinderNode {
    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference Distance = new BindReference();

    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference UnitsPerSecond = new BindReference();

    [NodeOutput]
    public readonly Bindable<TimeSpan> Time = new Bindable<TimeSpan>();

    public override void Refresh() {
      float dist = Distance.GetValue<float>();
      float kps = UnitsPerSecond.GetValue<float>();

      // Zero speed would give infinity or NaN, which TimeSpan.FromSeconds rejects, so it gives a zero span.
      if (kps == 0f) {
        Time.Value = TimeSpan.Zero;
        return;
      }
      // Time is distance divided by speed: 300 units at 60 per second give 5 seconds.
      float time = dist / kps;

      Time.Value = TimeSpan.FromSeconds(time);
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { Distance, UnitsPerSecond };
    }
  }
}
