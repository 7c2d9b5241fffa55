/*
 * Protobuf request carrying only the ID of the room to leave.
 */
namespace Lorsalio.ChatServer;

using ProtoBuf;
#nullable enable
[ProtoContract]
public sealed class LeaveRoom : Extensible
{
    [ProtoMember(1)]
    public string? roomId;
}
