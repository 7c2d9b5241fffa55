/*
 * Binding-graph node that turns an int into display text, either plain or abbreviated with a K, M
 * or B suffix. The abbreviated path builds a composite format string of the form
 * "{0:N<digits>}<suffix>" at run time from the serialized decimalPlaces setting.
 */
using Lorsalio.UI.Binding;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  /// <summary>
  /// Takes a number. Formats it according to user settings.
  /// </summary>
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Text/Number String Formatter")]
  public class NumberStringFormatter : BinderNode {
    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference Number = new BindReference();

    [SerializeField]
    bool abbreviate = true;

    [SerializeField]
    Int32 decimalPlaces = 1;

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      var number = Number.GetValue<Int32>();
      var text = string.Empty;

      var formatBuilder = new StringBuilder("{0:N");
      if (abbreviate) {
        // Below 10000 the value is shown whole with group separators, e.g. 9876 becomes "9,876"
        // under an English culture.
        if (number < 10000) {
          // No conversion needed.
          formatBuilder.Append("0}");
          text = string.Format(formatBuilder.ToString(), number);
        } else {
          formatBuilder.Append(decimalPlaces.ToString());
          if (number < 1000000) {
            formatBuilder.Append("}K");
            // Integer division drops the last two digits before scaling to thousands: 12345 / 100
            // = 123, then 12.3, shown as "12.3K" with one decimal place.
            text = string.Format(formatBuilder.ToString(), (Mathf.Floor(number / 100) / 10f));
          } else if (number < 1000000000) {
            formatBuilder.Append("}M");
            // Millions are truncated the same way: 1234567 / 100000 = 12, giving 1.2 and "1.2M".
            text = string.Format(formatBuilder.ToString(), (Mathf.Floor(number / 100000) / 10f));
          } else {
            formatBuilder.Append("}B");
            text = string.Format(formatBuilder.ToString(), (Mathf.Floor(number / 100000000) / 10f));
          }
        }
      } else {
        // With abbreviate off, the number is printed with ToString and no group separators.
        text = number.ToString();
      }

      Output.Value = text;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> {
        Number
      };
    }
  }

}
