/*
 * Protobuf contract for an integer min/max pair, zigzag-encoded so negative bounds stay compact.
 */
namespace Lorsalio.ChatServer;

using ProtoBuf;

[ProtoContract]
public sealed class InputFilter : Extensible
{
    [ProtoMember(1, DataFormat = DataFormat.ZigZag)]
    public int min;
    [ProtoMember(2, DataFormat = DataFormat.ZigZag)]
    public int max;
}
