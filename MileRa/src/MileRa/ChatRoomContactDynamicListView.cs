/*
 * Specialises DynamicListView to list ChatRoomContact items as ChatRoomContactView rows.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class ChatRoomContactDynamicListView : DynamicListView<ChatRoomContactView, ChatRoomContact>
    {
    }
}
