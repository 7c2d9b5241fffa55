/*
 * Protobuf request carrying a room ID and the player IDs to invite there.
 */
namespace Lorsalio.ChatServer;

using ProtoBuf;
using System.Collections.Generic;

#nullable enable
[ProtoContract]
public sealed class InviteToRoom : Extensible
{
    [ProtoMember(1)]
    public string? roomId;
    [ProtoMember(2)]
    public List<string>? playerIds;
}
