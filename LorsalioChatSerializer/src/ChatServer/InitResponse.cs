/*
 * Defines the chat server's reply to connection setup as a protobuf contract. It carries a
 * connection error code plus optional player, chat settings, room list, player list and two string
 * ID lists, each bound to a fixed field number.
 */
namespace Lorsalio.ChatServer;

using Lorsalio;
using ProtoBuf;
using System.Collections.Generic;

public enum ConnectionError
{
    VERIFICATION_FAIL_BANNED = 0,
    VERIFICATION_FAIL_SUSPENDED = 1,
    VERIFICATION_FAIL_INVALID_PLAYER = 2,
    BAD_ARGS = 3,
    NEEDS_INIT = 4,
}

#nullable enable
[ProtoContract]
public sealed class InitResponse : Extensible
{
    [ProtoMember(1)]
    public Player? player;
    [ProtoMember(2)]
    public ChatSettings? chatSettings;
    [ProtoMember(3)]
    public ConnectionError error;
    [ProtoMember(4)]
    public List<Room>? rooms;
    [ProtoMember(5)]
    public List<Player>? players;
    [ProtoMember(6)]
    public List<string>? mutedPlayerIds;
    [ProtoMember(7)]
    public List<string>? savedMessageIds;
}
