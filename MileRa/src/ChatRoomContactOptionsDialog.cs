/*
 * Offers chat-room moderation and social actions for one contact. OnEnable reads the contact from
 * the parent page's parameters and looks up the joined room by the contact's RoomId. It binds room
 * and contact, or logs an error and closes the page when that room is not joined. Each action then
 * sends a request through ChatState, built from the bound room's id and the contact's player ids.
 */
using UnityEngine;
using Lorsalio.UI.Binding;
using Lorsalio.UI;
using Lorsalio.ChatServer;

[System.Serializable]
public class ChatRoomContactOptionsDialogParameters : GuiPageParameters
{
    public ChatRoomContact contact;

    public ChatRoomContactOptionsDialogParameters(ChatRoomContact contact) : base()
    {
        this.contact = contact;
    }
}

public class ChatRoomContactOptionsDialog : MonoBehaviour
{
    ChatRoomContactOptionsDialogParameters pageParameters = null;
    public readonly Bindable<ChatRoomContact> ChatContact = new Bindable<ChatRoomContact>();
    public readonly Bindable<MileRa.ChatRoom> ChatRoom = new Bindable<MileRa.ChatRoom>();

    private void OnEnable()
    {
        // Direct cast: parameters of another type throw, while null parameters leave both
        // bindables unset.
        pageParameters = (ChatRoomContactOptionsDialogParameters)GetComponentInParent<GuiPage>().PageParameters;

        if (pageParameters != null)
        {
            MileRa.ChatRoom room;
            if (MileRa.ChatState.Instance.JoinedChatRooms.TryGetValue(pageParameters.contact.RoomId, out room))
            {
                ChatRoom.Value = room;
                ChatContact.Value = pageParameters.contact;
            }
            else
            {
                HLOutput.LogError("Trying to edit contact for a chat room not in memory: " + pageParameters.contact.RoomId);
                DialogSystem.Instance.CloseCurrentPage();
            }
        }
    }

    public void AcceptJoinRequest()
    {
        // Accept and reject share one request builder and differ only in the reject flag.
        ActJoinRequest(false);
    }

    public void RejectJoinRequest()
    {
        ActJoinRequest(true);
    }

    private void ActJoinRequest( bool reject )
    {
        // Builds a single request for one player in the bound room. Unlike the other actions, it
        // is not guarded by IsValidContact.
        var req = new ActJoinRoomRequest();
        req.reject = reject;
        req.roomId = ChatRoom.Value.Id;
        req.playerIds.Add( ChatContact.Value.Contact.Player.playerId );
        MileRa.ChatState.Send(req, null);
    }

    public void KickPlayer()
    {
        if (IsValidContact())
        {
            // Kick and ban use the same call; the last argument is false for a kick and true for a
            // ban.
            MileRa.ChatState.Instance.KickPlayer(ChatRoom.Value.Id, ChatContact.Value.Contact.Player.playerId, false);
        }
    }

    public void BanPlayer()
    {
        if (IsValidContact())
        {
            MileRa.ChatState.Instance.KickPlayer(ChatRoom.Value.Id, ChatContact.Value.Contact.Player.playerId, true);
        }
    }

    public void UnbanPlayer()
    {
        if (IsValidContact())
        {
            MileRa.ChatState.Instance.UnbanPlayer(ChatRoom.Value.Id, ChatContact.Value.Contact.Player.playerId);
        }
    }

    public void ViewPlayer()
    {
        if (IsValidContact())
        {
            // The profile is looked up by the kingdom player id, while the chat actions use the
            // chat player id.
            MileRa.PlayerState.Instance.ShowPlayerProfile(ChatContact.Value.Contact.Player.kingdomPlayerId);
        }
    }

    public void IgnorePlayer()
    {
        if (IsValidContact())
        {
            // The last argument false mutes the player; RemovePlayerIgnore passes true to lift the
            // mute.
            MileRa.ChatState.Instance.MutePlayer(ChatContact.Value.Contact.Player.playerId, ChatContact.Value.Contact.Player.playerName, false);
        }
    }

    public void RemovePlayerIgnore()
    {
        if (IsValidContact())
        {
            MileRa.ChatState.Instance.MutePlayer(ChatContact.Value.Contact.Player.playerId, ChatContact.Value.Contact.Player.playerName, true);
        }
    }

    private bool IsValidContact()
    {
        // Every action guarded by this check reads Contact.Player, so all three links must be
        // non-null.
        return ChatContact.Value != null && ChatContact.Value.Contact != null && ChatContact.Value.Contact.Player != null;
    }

}
