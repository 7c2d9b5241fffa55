using System;
using Lorsalio.ChatServer;

/// <summary>
/// A player's membership of one chat room: the contact, the room and the player's role in it.
/// Lists of members sort by role, highest first, then by player name.
/// </summary>
public class ChatRoomContact : IComparable<ChatRoomContact>
{
    public readonly ChatContact Contact;
    public readonly string RoomId;
    public readonly PlayerRole Role;

    /// <summary>
    /// Raised when the contact's player data is set again.
    /// </summary>
    public event Action _onSet
    {
        add { Contact._onSet += value; }
        remove { Contact._onSet -= value; }
    }

    public ChatRoomContact(ChatContact contact, string roomId, PlayerRole role)
    {
        Contact = contact;
        RoomId = roomId;
        Role = role;
    }

    public int CompareTo(ChatRoomContact other)
    {
        int byRole = other.Role.CompareTo(Role);
        if (byRole != 0)
        {
            return byRole;
        }
        return string.Compare(Contact.Player.playerName, other.Contact.Player.playerName, StringComparison.OrdinalIgnoreCase);
    }
}
