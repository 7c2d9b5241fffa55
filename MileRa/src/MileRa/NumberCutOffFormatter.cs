/*
 * Binding-graph node that prints an int input as text but caps it at a serialized cut-off, showing
 * the cut-off followed by a plus sign instead.
 */
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileRa {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Number Cut-Off Formatter")]
  public class NumberCutOffFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Int32))]
    public BindReference Input = new BindReference();

    [SerializeField]
    int cutOff;

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      var number = Input.GetValue<int>();
      // A cut-off of zero or below disables capping; with a cut-off of 99, 150 prints "99+" while
      // 99 itself prints "99".
      Output.Value = (cutOff > 0) && (number > cutOff) ? string.Format("{0}+", cutOff) : number.ToString();
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> {
        Input
      };
    }
  }
}
