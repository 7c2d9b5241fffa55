/*
 * Lists the player's saved chat messages. Enabling subscribes to chat state events and requests
 * the saved messages, and each result replaces the whole list. A change in saved message IDs sends
 * a new request rather than editing the list locally.
 */
using System.Collections.Generic;
using Lorsalio.UI.Binding;
using Lorsalio.ChatServer;
using MileRa;
public class SavedMessagesDialog : UnityEngine.MonoBehaviour
{
    public readonly Bindable<List<ChatMessage>> ChatMessages = new Bindable<List<ChatMessage>>(new List<ChatMessage>());

    private void OnEnable()
    {
        ChatState._onSavedMessageIdsUpdated += TriggerEntryRefresh;
        ChatState._onRequestSavedMessageResult += UpdateEntries;
        TriggerEntryRefresh();
    }

    private void OnDisable()
    {
        ChatState._onSavedMessageIdsUpdated -= TriggerEntryRefresh;
        ChatState._onRequestSavedMessageResult -= UpdateEntries;
    }

    private void TriggerEntryRefresh()
    {
        ChatState.Instance.RequestSavedMessages();
    }

    private void UpdateEntries(List<Message> newMessages)
    {
        ChatMessages.Value.Clear();
        for (int i = 0; i < newMessages.Count; i++)
        {
            ChatMessages.Value.Add(new ChatMessage(newMessages[i]));
        }
        // The list is edited in place, so MarkChanged is needed for its bindings to update.
        ChatMessages.MarkChanged();
    }
}
