/*
 * Serializes two server message types that share one shape, an int type and an int amount, with
 * protobuf-net. Each Write rejects subclasses, emits field 1 as a zigzag signed varint and field 2
 * as a plain varint, then writes back any unknown fields kept on the object. Each Read loops over
 * field headers, creates the object on the first field and registers it with the reader, and keeps
 * unrecognized fields as extension data. GetKeyImpl looks up a type's key in knownTypes.
 */
#pragma warning disable CS1591
#pragma warning disable CS0612, CS3021, IDE1006
namespace Lorsalio
{
public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
{
private static void Write(global::Lorsalio.Server.VipTimeExtension obj, global::ProtoBuf.ProtoWriter writer)
{
// Only the exact type is accepted, since a subclass's extra members would not be written.
if (obj.GetType() != typeof(global::Lorsalio.Server.VipTimeExtension))
global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.VipTimeExtension), obj.GetType());
var value = obj.type;
// Zigzag encoding keeps small negative values short; Read must hint SignedVariant to decode it.
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
value = obj.amount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
// Unknown fields collected by Read are written back, so a read-then-write round trip keeps them.
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
private static global::Lorsalio.Server.VipTimeExtension Read(global::Lorsalio.Server.VipTimeExtension obj, global::ProtoBuf.ProtoReader reader)
{
int field;
// ReadFieldHeader returns 0 at the end of the message, which ends the loop.
while((field = reader.ReadFieldHeader()) > 0) switch(field)
{
case 1:
// NoteObject registers the new instance with the reader before its fields are filled.
if(obj == null) { obj = new global::Lorsalio.Server.VipTimeExtension(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
// Without this hint a type of -1, sent as zigzag varint 1, would read back as 1.
reader.Hint(global::ProtoBuf.WireType.SignedVariant);
obj.type = reader.ReadInt32();
break;
case 2:
if(obj == null) { obj = new global::Lorsalio.Server.VipTimeExtension(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
obj.amount = reader.ReadInt32();
break;
default:
if(obj == null) { obj = new global::Lorsalio.Server.VipTimeExtension(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
// Field numbers other than 1 and 2 are stored rather than discarded.
reader.AppendExtensionData(obj);
break;
}
// A message with no fields still yields a new object with default values.
if(obj == null) { obj = new global::Lorsalio.Server.VipTimeExtension(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
return obj;
}

private static void Write(global::Lorsalio.Server.VipXpIncrease obj, global::ProtoBuf.ProtoWriter writer)
{
if (obj.GetType() != typeof(global::Lorsalio.Server.VipXpIncrease))
global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.VipXpIncrease), obj.GetType());
var value = obj.type;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
value = obj.amount;
global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
}
private static global::Lorsalio.Server.VipXpIncrease Read(global::Lorsalio.Server.VipXpIncrease obj, global::ProtoBuf.ProtoReader reader)
{
int field;
while((field = reader.ReadFieldHeader()) > 0) switch(field)
{
case 1:
if(obj == null) { obj = new global::Lorsalio.Server.VipXpIncrease(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
// Same zigzag hint as the other type's field 1.
reader.Hint(global::ProtoBuf.WireType.SignedVariant);
obj.type = reader.ReadInt32();
break;
case 2:
if(obj == null) { obj = new global::Lorsalio.Server.VipXpIncrease(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
obj.amount = reader.ReadInt32();
break;
default:
if(obj == null) { obj = new global::Lorsalio.Server.VipXpIncrease(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
reader.AppendExtensionData(obj);
break;
}
if(obj == null) { obj = new global::Lorsalio.Server.VipXpIncrease(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
return obj;
}

protected override int GetKeyImpl(global::System.Type type)
{
if(knownTypes.TryGetValue(type, out var key)) return key;
// Types missing from knownTypes get -1.
return -1;
}
}

}

#pragma warning restore CS1591
#pragma warning restore CS0612,CS3021,IDE1006
