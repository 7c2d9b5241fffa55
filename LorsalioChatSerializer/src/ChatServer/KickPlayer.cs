/*
 * Protobuf kick request for a player and room; applyBan is always serialised, even when false.
 */
namespace Lorsalio.ChatServer;

using ProtoBuf;
#nullable enable
[ProtoContract]
public sealed class KickPlayer : Extensible
{
    [ProtoMember(1)]
    public string? targetPlayerId;
    [ProtoMember(2)]
    public string? roomId;
    [ProtoMember(3, IsRequired = true)]
    public bool applyBan;
}
