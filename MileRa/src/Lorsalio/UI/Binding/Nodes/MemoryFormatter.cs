/*
 * Binding-graph node that turns an int input into display text by handing it to
 * HLOutput.FormatMemorySize and publishing the returned string through Output.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Memory Size Formatter")]
  public class MemoryFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Int32))]
    public BindReference Input = new BindReference();

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<String>();

    public override void Refresh() {

      Int32 value = Input.GetValue<Int32>();

      Output.Value = HLOutput.FormatMemorySize((uint) value);
    }

    protected override void SetUpBindReferenceFields() {
      // Input is the only bind reference this node registers.
      bindReferences = new List<BindReference> {
        Input
      };
    }
  }

}
