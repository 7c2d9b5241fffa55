/*
 * Specialises DynamicListView to list ChatRoom items as ChatRoomView rows.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class ChatRoomDynamicListView : DynamicListView<ChatRoomView, ChatRoom>
    {
    }
}
