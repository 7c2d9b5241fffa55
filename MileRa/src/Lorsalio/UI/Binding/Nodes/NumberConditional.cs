/*
 * Abstract binding-graph node that compares two int inputs and forwards one of three other inputs
 * to Output, depending on whether the first is greater than, less than, or equal to the second.
 * Concrete subclasses choose the output type T, and whichever branch input is picked is read as T.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  public abstract class NumberConditional<T> : BinderNode {
    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference InputOne = new BindReference();

    [NodeInput]
    [RestrictType(typeof(int))]
    public BindReference InputTwo = new BindReference();

    [NodeInput]
    [RestrictType(typeof(object))]
    public BindReference IfEqual = new BindReference();

    [NodeInput]
    [RestrictType(typeof(object))]
    public BindReference IfLessThan = new BindReference();

    [NodeInput]
    [RestrictType(typeof(object))]
    public BindReference IfGreaterThan = new BindReference();

    [NodeOutput]
    public readonly Bindable<T> Output = new Bindable<T>();

    public override void Refresh() {
      // Greater-than is tested first, then less-than, so equality is the fall-through: 5 vs 3
      // yields IfGreaterThan, 3 vs 5 yields IfLessThan, and 4 vs 4 yields IfEqual.
      if (InputOne.GetValue<int>() > InputTwo.GetValue<int>()) {
        Output.Value = IfGreaterThan.GetValue<T>();
      } else if (InputOne.GetValue<int>() < InputTwo.GetValue<int>()) {
        Output.Value = IfLessThan.GetValue<T>();
      } else {
        Output.Value = IfEqual.GetValue<T>();
      }
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> {
        InputOne,
        InputTwo,
        IfEqual,
        IfLessThan,
        IfGreaterThan,
      };
    }
  }
}
