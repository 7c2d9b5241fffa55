/*
 * Binding-graph node that fills a composite format string from one input with up to four argument
 * inputs and publishes the result through Output.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")]
  [AddNodeMenu("Text/String Formatter")]
  public class StringFormatter : BinderNode {
    [NodeInput]
    public BindReference String = new BindReference();

    [NodeInput]
    public BindReference Arg1 = new BindReference();

    [NodeInput]
    public BindReference Arg2 = new BindReference();

    [NodeInput]
    public BindReference Arg3 = new BindReference();

    [NodeInput]
    public BindReference Arg4 = new BindReference();

    [NodeOutput]
    public readonly Bindable<string> Output = new Bindable<string>();

    public override void Refresh() {
      // Arg1 to Arg4 fill placeholders {0} to {3}; e.g. "{0} of {1}" with 3 and 5 gives "3 of 5",
      // and arguments the format never mentions are ignored.
      var gameStrings = new List<object> { 
            Arg1.GetValue(), Arg2.GetValue(), Arg3.GetValue(), Arg4.GetValue()
          };

      // A null format string is replaced by an empty one, which gives an empty output.
      Output.Value = string.Format(String.GetValue<string>() ?? string.Empty, gameStrings.ToArray());
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { String, Arg1, Arg2, Arg3, Arg4 };
    }
  }
}
