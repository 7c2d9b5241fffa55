/*
 * Serializes RemoveAccountStatus, whose status integer is field 1 in zigzag encoding; every other
 * field round-trips as extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RemoveAccountStatus instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.RemoveAccountStatus))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RemoveAccountStatus), instance.GetType());
	}
	int value = instance.status;
	ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
	// Example: status 2 zigzags to 4, so the field is the two bytes 0x08 0x04.
	ProtoWriter.WriteInt32(value, dest);
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RemoveAccountStatus Read(global::Lorsalio.Server.RemoveAccountStatus instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccountStatus(), source);
			}
			// The hint must match the writer's SignedVariant; without it a stored 4 would come
			// back as 4 instead of 2.
			source.Hint(WireType.SignedVariant);
			int value = source.ReadInt32();
			instance.status = value;
			continue;
		}
		}
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccountStatus(), source);
		}
		source.AppendExtensionData(instance);
	}
	// An empty message leaves the loop at once, and this still yields a fresh instance with status
	// as constructed.
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccountStatus(), source);
	}
	return instance;
}
}
}
