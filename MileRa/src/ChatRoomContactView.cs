/*
 * Exposes one room member's name, status and room role as bindable values, plus flags saying what
 * the local player may do to that member. Refresh first works out the local player's role in the
 * same room. From the two roles it then derives the removal, join-request, unban and role flags,
 * and it takes the mute flags from ChatState. The view refreshes when the contact raises its set
 * event and, while enabled, whenever ChatState reports a mute change.
 */
using Lorsalio.ChatServer;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using MileRa;
using UnityEngine;

/// <summary>
/// In-game representation of ChatRoomContact - represents a player's membership to a chat room.
/// </summary>
public class ChatRoomContactView : ItemView<ChatRoomContact>
{
    public readonly Bindable<string> PlayerName = new Bindable<string>();
    public readonly Bindable<PlayerStatus> OnlineState = new Bindable<PlayerStatus>();
    public readonly Bindable<PlayerRole> RoleInRoom = new Bindable<PlayerRole>();
    public readonly Bindable<string> PlayerId = new Bindable<string>();
    public readonly Bindable<string> RoomId = new Bindable<string>();

    public readonly Bindable<bool> IsLocalPlayer = new Bindable<bool>();
    public readonly Bindable<bool> CanRemovePlayerFromRoom = new Bindable<bool>(false);
    public readonly Bindable<bool> CanApproveJoinRequest = new Bindable<bool>(false);
    public readonly Bindable<bool> CanRejectJoinRequest = new Bindable<bool>(false);
    public readonly Bindable<bool> CanUnbanPlayer = new Bindable<bool>(false);
    public readonly Bindable<bool> IsRoomOwner = new Bindable<bool>(false);
    public readonly Bindable<bool> IsRoomAdmin = new Bindable<bool>(false);
    public readonly Bindable<bool> IsRoomModerator = new Bindable<bool>(false);
    public readonly Bindable<bool> IsMuted = new Bindable<bool>(false);
    public readonly Bindable<bool> CanMutePlayer = new Bindable<bool>(false);
    public readonly Bindable<bool> CanUnmutePlayer = new Bindable<bool>(false);

    /// <summary>
    /// The local player's role in this contact's room, worked out again on each Refresh; the
    /// permission checks compare it against RoleInRoom.
    /// </summary>
    PlayerRole LocalPlayerRole = PlayerRole.VIEWER;

    #region Overides and Base Triggers

    protected override void OnEnable()
    {
        base.OnEnable();

        // This is a static event, removed again in OnDisable so disabled views stop reacting to
        // it.
        ChatState._onPlayerMuteUpdate += RefreshMuteBinders;
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        ChatState._onPlayerMuteUpdate -= RefreshMuteBinders;
    }

    public override ChatRoomContact Item
    {
        get => base.Item;
        set
        {
            if (Item != null)
            {
                Item._onSet -= Refresh;
            }

            base.Item = value;

            if (value != null)
            {
                value._onSet += Refresh;
            }
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        if (Item == null)
        {
            return;
        }

        PlayerName.Value = Item.Contact.Player.playerName;
        OnlineState.Value = Item.Contact.Player.playerIsOnline;

        RoleInRoom.Value = Item.Role;
        PlayerId.Value = Item.Contact.Player.playerId;
        RoomId.Value = Item.RoomId;

        // When there is no known local player, no row is treated as the local one.
        if (ChatState.Instance.LocalPlayer != null && ChatState.Instance.LocalPlayer.Player != null)
        {
            IsLocalPlayer.Value = PlayerId.Value == ChatState.Instance.LocalPlayer.Player.playerId;
        } else
        {
            IsLocalPlayer.Value = false;
        }

        // On the local player's own row, that row's role is the local role. Otherwise the role
        // comes from the joined room, or is VIEWER if the room is not joined, and VIEWER grants
        // none of the permissions below.
        if (IsLocalPlayer.Value)
        {
            LocalPlayerRole = RoleInRoom.Value;
        }
        else
        {
            ChatRoom mediatingRoom;
            if (ChatState.Instance.JoinedChatRooms.TryGetValue(RoomId.Value, out mediatingRoom))
            {
                LocalPlayerRole = mediatingRoom.LocalPlayerRole;
            }
            else
            {
                LocalPlayerRole = PlayerRole.VIEWER;
            }

        }

        // Permissions have to be recomputed after LocalPlayerRole is settled, because every check
        // reads it.
        RefreshPermissions();
        RefreshMuteBinders();
    }

    public void RefreshPermissions()
    {
        CanRemovePlayerFromRoom.Value = CheckCanRemovePlayerFromRoom();
        CanApproveJoinRequest.Value = CheckCanApproveJoinRequest();
        CanRejectJoinRequest.Value = CheckCanRejectJoinRequest();
        CanUnbanPlayer.Value = CheckCanUnbanPlayer();
        IsRoomOwner.Value = RoleInRoom.Value == PlayerRole.OWNER;
        IsRoomAdmin.Value = RoleInRoom.Value == PlayerRole.ADMINISTRATOR;
        IsRoomModerator.Value = RoleInRoom.Value == PlayerRole.MODERATOR;
    }

    private bool CheckCanRemovePlayerFromRoom()
    {
        if (!IsLocalPlayer.Value)
        {
            if (LocalPlayerRole == PlayerRole.OWNER || LocalPlayerRole == PlayerRole.ADMINISTRATOR || LocalPlayerRole == PlayerRole.MODERATOR)
            {
                // Relies on PlayerRole's numeric order: the local role must rank strictly above
                // the member's, and the member must rank at least USER. For example, a moderator
                // can never remove another moderator, because equal roles fail the strict
                // comparison.
                if (LocalPlayerRole > RoleInRoom.Value && RoleInRoom.Value >= PlayerRole.USER)
                {
                    return true;
                }
            }
        }

        return false;
    }

    private bool CheckCanApproveJoinRequest()
    {
        if (RoleInRoom.Value == PlayerRole.REQUESTED)
        {
            // Only owners and administrators may approve, and only for members whose role is
            // REQUESTED.
            if (LocalPlayerRole == PlayerRole.OWNER || LocalPlayerRole == PlayerRole.ADMINISTRATOR)
            {
                return true;
            }
        }

        return false;
    }

    private bool CheckCanRejectJoinRequest()
    {
        // Rejection follows exactly the same rule as approval.
        return CheckCanApproveJoinRequest();
    }

    private bool CheckCanUnbanPlayer()
    {
        bool canUnban = LocalPlayerRole == PlayerRole.OWNER ||
            LocalPlayerRole == PlayerRole.ADMINISTRATOR ||
            LocalPlayerRole == PlayerRole.MODERATOR;

        // Moderators may unban as well, unlike join-request approval.
        bool isBanned = RoleInRoom.Value == PlayerRole.BANNED;

        return canUnban && isBanned;
    }

    #endregion

    #region Exposed functions

    public void ShowOptions()
    {
        var ShowOptionsParameters = new ChatRoomContactOptionsDialogParameters(Item);

        DialogSystem.Instance.ShowPage(new GuiPageData(GuiPageIdentifier.s_dialog_chat_room_contact_options,
            ShowOptionsParameters));
    }

    public void RefreshMuteBinders()
    {
        // All three flags are false on the local player's own row. For other players,
        // CanMutePlayer and CanUnmutePlayer are opposites, and IsMuted equals CanUnmutePlayer.
        IsMuted.Value = ChatState.Instance.IsPlayerMuted(PlayerId.Value) && !IsLocalPlayer.Value;
        CanMutePlayer.Value = !ChatState.Instance.IsPlayerMuted(PlayerId.Value) && !IsLocalPlayer.Value;
        CanUnmutePlayer.Value = ChatState.Instance.IsPlayerMuted(PlayerId.Value) && !IsLocalPlayer.Value;
    }
    #endregion
}
