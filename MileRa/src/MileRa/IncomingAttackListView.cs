/*
 * Dynamic list that shows each incoming attack with an IncomingAttackView.
 */
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using UnityEngine;

namespace MileRa
{
    public class IncomingAttackListView : DynamicListView<IncomingAttackView, IncomingAttack>
    {
    }
}
