/*
 * Specialises DynamicListView to list ChatContact items as ChatContactView rows.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;
using Lorsalio.Localisation;

namespace MileRa
{
    public class ChatContactListView : DynamicListView<ChatContactView, ChatContact>
    {
    }
}
