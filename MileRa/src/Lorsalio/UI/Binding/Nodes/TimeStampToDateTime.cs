/*
 * Binding-graph node that converts a numeric timestamp input into a DateTime through
 * TimeUtils.FromUnixTime and publishes it through Output.
 */
using Lorsalio.Utils;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Lorsalio.UI.Binding.Nodes {
  [AddComponentMenu("")] // Hides from menu
  [AddNodeMenu("Conversions/TimeStamp to DateTime")]
  public class TimeStampToDateTime : BinderNode {
    [NodeInput]
    public BindReference Ulong = new BindReference();

    [NodeOutput]
    public readonly Bindable<DateTime> Output = new Bindable<DateTime>();

    public override void Refresh() {
      // The input carries no type restriction, but it is read here as UInt64, the value handed to
      // FromUnixTime.
      DateTime dateTime = TimeUtils.FromUnixTime(Ulong.GetValue<UInt64>());
      Output.Value = dateTime;
    }

    protected override void SetUpBindReferenceFields() {
      bindReferences = new List<BindReference> { Ulong };
    }
  }

}
