/*
 * A dynamic list of chat contacts shown through CreateChatRoomContactView rows, adding nothing
 * beyond its base.
 */
using UnityEngine;
using Lorsalio;
using Lorsalio.ChatServer;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Localisation;
using Lorsalio.Utils;
using Lorsalio.Websocket;

namespace MileRa
{
    public class CreateChatRoomContactDynamicListView : DynamicListView<CreateChatRoomContactView, ChatContact>
    {
    }
}
