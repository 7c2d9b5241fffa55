/*
 * Specialises DynamicListView to list ChatMessage items as ChatMessageView rows.
 */
using UnityEngine;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
    public class ChatMessageDynamicListView : DynamicListView<ChatMessageView, ChatMessage>
    {
    }
}
