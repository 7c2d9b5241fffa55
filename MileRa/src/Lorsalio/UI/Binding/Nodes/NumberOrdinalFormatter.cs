/*
 * Binding-graph node that reads an int input and publishes its plain ToString text through Output
 * on each Refresh.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Number Ordinal Formatter")]
  public class NumberOrdinalFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Int32))]
    public BindReference Number = new BindReference();

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      var number = Number.GetValue<int>();
      // The default int ToString is used, so 21 becomes "21".
      var value = number.ToString();
      Output.Value = value;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { Number };
    }
  }
}
