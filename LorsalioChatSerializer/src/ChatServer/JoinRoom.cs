/*
 * Protobuf request carrying only the ID of the room to join.
 */
namespace Lorsalio.ChatServer;

using ProtoBuf;

#nullable enable
[ProtoContract]
public sealed class JoinRoom : Extensible
{
    [ProtoMember(1)]
    public string? roomId;
}
