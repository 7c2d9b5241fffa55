/*
 * Binding-graph node that converts a float input to an int by casting it in Refresh.
 */
using System;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Conversions/Single To Int")]
  public class SingleToInt : BinderNode {
    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference Input = new BindReference();

    [NodeOutput]
    public readonly Bindable<Int32> Output = new Bindable<Int32>();

    public override void Refresh() {
      // The cast truncates toward zero: 2.9 gives 2 and -2.9 gives -2.
      Output.Value = (int)Input.GetValue<float>();
    }
  }
}
