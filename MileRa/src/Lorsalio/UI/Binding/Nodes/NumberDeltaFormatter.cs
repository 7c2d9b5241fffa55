/*
 * Binding-graph node that renders a float as a signed change string such as "+ 2.5" or "-3".
 * Serialized flags choose whole-number rounding, a space after the sign, and whether zero gets a
 * sign.
 */
using Lorsalio.Server;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Number Delta Formatter")]
  public class NumberDeltaFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(Single))]
    public BindReference Number = new BindReference();

    [SerializeField]
    bool integer = false;

    [SerializeField]
    bool withSpace = true;

    [SerializeField]
    bool prefixOnZero = true;

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      var value = Number.GetValue<Single>();

      // {0} is the sign, {1} the optional space and {2} the magnitude, shown with no decimals or
      // with at most one.
      var formatString = integer ? "{0}{1}{2:0}" : "{0}{1}{2:0.#}";

      // With prefixOnZero off, zero gets neither sign nor space and prints as "0"; otherwise zero
      // counts as non-negative and takes "+".
      var includePrefix = (value != 0 || prefixOnZero);

      Output.Value = string.Format(formatString,
                    includePrefix ? value >= 0 ? "+" : "-" : string.Empty,
                    withSpace && includePrefix ? " " : string.Empty,
                    Mathf.Abs(value));
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> {
        Number
      };
    }
  }

}
