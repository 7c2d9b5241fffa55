/*
 * Alliance member list using the generic dynamic list unchanged, pairing AllianceMemberView with
 * AllianceMemberDefinition items.
 */
using Lorsalio.Localisation;
using Lorsalio.Server;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using UnityEngine.Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileRa {
    public class AllianceMemberListView : DynamicListView<AllianceMemberView, AllianceMemberDefinition> {
       
    }
}
