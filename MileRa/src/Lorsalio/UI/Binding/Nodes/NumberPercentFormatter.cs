/*
 * Formats one float input as a percentage string on each Refresh and publishes it on Output.
 * Inspector flags choose whole-number rounding, scaling a fraction by 100, a leading sign and a
 * space after that sign.
 */
using Lorsalio.UI.Binding;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Number Percent Formatter")]
  public class NumberPercentFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(float))]
    public BindReference Number = new BindReference();

    [SerializeField]
    bool integer = true;

    /// <summary>
    /// When on, zero counts as non-negative and is shown with a plus sign, e.g. "+0%".
    /// </summary>
    [SerializeField]
    bool prefix = false;

    [SerializeField]
    bool withSpace = false;

    [SerializeField]
    bool multiplyBy100 = false;

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      var number = Number.GetValue<float>();
      // Turns a fraction into a percentage, so 0.25 becomes 25 before formatting.
      if (multiplyBy100) {
        number *= 100;
      }

      // The integer format rounds, so 12.6 shows as "13%"; the other keeps one decimal, e.g.
      // "12.6%".
      var formatString = integer ? "{0}{1}{2:0}{3}" : "{0}{1}{2:0.#}{3}";
      // The number is written as its absolute value after the sign text. With prefix, -5 gives
      // "-5%". Without prefix, the minus is dropped and -5 gives "5%". The space is added only
      // when prefix is also on, e.g. "+ 5%".
      Output.Value = string.Format(formatString,
                    prefix ? (number >= 0 ? "+" : "-") : string.Empty,
                    (withSpace && prefix) ? " " : string.Empty,
                    Mathf.Abs(number),
                    '%');
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> {
        Number
      };
    }
  }

}
