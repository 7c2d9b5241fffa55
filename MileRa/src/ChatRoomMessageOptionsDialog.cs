/*
 * Offers actions on one chat message: mute or unmute its sender, report it, save or unsave it, and
 * open the sender's profile. OnEnable binds the message from the parent page's parameters and
 * works out which mute option applies. It then listens for mute changes until OnDisable, so the
 * options stay current while the page is open.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.UI;

public class ChatRoomMessageOptionsDialogParameters : GuiPageParameters
{
    public MileRa.ChatMessage chatMessage;


    public ChatRoomMessageOptionsDialogParameters(MileRa.ChatMessage message) : base()
    {
        chatMessage = message;
    }
}

public class ChatRoomMessageOptionsDialog : MonoBehaviour
{
    ChatRoomMessageOptionsDialogParameters pageParameters = null;
    public readonly Bindable<MileRa.ChatMessage> ChatMessage = new Bindable<MileRa.ChatMessage>();
    public readonly Bindable<bool> CanMutePlayer = new Bindable<bool>( false );
    public readonly Bindable<bool> CanUnmutePlayer = new Bindable<bool>( false );

    private void OnEnable()
    {
        // Direct cast: parameters of another type throw, while null parameters leave the message
        // unbound and both mute flags false.
        pageParameters = (ChatRoomMessageOptionsDialogParameters)GetComponentInParent<GuiPage>().PageParameters;

        if (pageParameters != null)
        {
            ChatMessage.Value = pageParameters.chatMessage;
            UpdateMuteBindings();
        }

        // The subscription is added even when no message was bound. UpdateMuteBindings checks for
        // a missing message itself.
        MileRa.ChatState._onPlayerMuteUpdate += UpdateMuteBindings;
    }

    private void OnDisable()
    {
        MileRa.ChatState._onPlayerMuteUpdate -= UpdateMuteBindings;
    }

    public void IgnorePlayer()
    {
        if (ChatMessage.Value != null && ChatMessage.Value.Message != null)
        {
            string playerId = ChatMessage.Value.Message.playerId;
            string playerName = ChatMessage.Value.Message.playerName;
            // Passing false mutes the sender, and RemovePlayerIgnore passes true to unmute. Both
            // use the chat player id and name.
            MileRa.ChatState.Instance.MutePlayer(playerId, playerName, false);
        }
    }

    public void RemovePlayerIgnore()
    {
        if (ChatMessage.Value != null && ChatMessage.Value.Message != null)
        {
            string playerId = ChatMessage.Value.Message.playerId;
            string playerName = ChatMessage.Value.Message.playerName;
            MileRa.ChatState.Instance.MutePlayer(playerId, playerName, true);
        }
    }

    public void ReportAbuse()
    {
        if (ChatMessage.Value != null && ChatMessage.Value.Message != null)
        {
            // Picks the translation in the message's original language, so the report carries the
            // text as it was sent. If there is none, nothing opens.
            var translation = ChatMessage.Value.Message.translations.Find( t => t.language == ChatMessage.Value.Message.originalLanguage );
            if(translation != null)
            {
                string uri = "mailto:support@support.example";
                string subject = "subject=Dark%20Empire%20Support";
                // Name and text are escaped with Uri.EscapeDataString so that spaces and special
                // characters survive in the mailto query; a null value becomes an empty string.
                string body = "body=Player%20Name:%20" + System.Uri.EscapeDataString(ChatMessage.Value.Message.playerName ?? "") + "%0D%0AOriginal%20Message:%20" + System.Uri.EscapeDataString(translation.content ?? "")
                    + "%0D%0A%0D%0APlease%20provide%20details%20below:%0D%0A%0D%0A";
                string query = uri + "?" + subject + "&" + body;
                Application.OpenURL(query);
            }
        }
    }

    public void SaveMessage()
    {
        string messageId = ChatMessage.Value.Message.messageId;
        MileRa.ChatState.Instance.SaveMessage(messageId);
    }

    public void RemoveSavedMessage()
    {
        string messageId = ChatMessage.Value.Message.messageId;
        MileRa.ChatState.Instance.RemoveSavedMessage(messageId);
    }

    public void ViewPlayer()
    {
        MileRa.PlayerState.Instance.ShowPlayerProfile(ChatMessage.Value.Message.kingdomPlayerId);
    }

    public void UpdateMuteBindings()
    {
        if (ChatMessage.Value != null && ChatMessage.Value.Message != null)
        {
            // Both flags stay false for the player's own messages, matched by kingdom player id.
            // For any other sender exactly one is true, depending on whether their chat player id
            // is muted.
            CanMutePlayer.Value = ChatMessage.Value.Message.kingdomPlayerId != MileRa.PlayerState.me.PlayerId && !MileRa.ChatState.Instance.IsPlayerMuted(ChatMessage.Value.Message.playerId);
            CanUnmutePlayer.Value = ChatMessage.Value.Message.kingdomPlayerId != MileRa.PlayerState.me.PlayerId && MileRa.ChatState.Instance.IsPlayerMuted(ChatMessage.Value.Message.playerId);
        }
    }
}
