/*
 * Writes and reads RemoveAccount, a message with one signed integer, @remove, as field 1. The @ is
 * a verbatim-identifier prefix and not part of the name.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RemoveAccount instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.RemoveAccount))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RemoveAccount), instance.GetType());
	}
	int value = instance.@remove;
	// The field is written unconditionally, so a zero value still takes two bytes: header 0x08
	// plus varint 0.
	ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
	ProtoWriter.WriteInt32(value, dest);
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RemoveAccount Read(global::Lorsalio.Server.RemoveAccount instance, ProtoReader source)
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
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccount(), source);
			}
			source.Hint(WireType.SignedVariant);
			int value = source.ReadInt32();
			instance.@remove = value;
			continue;
		}
		}
		// Unknown field numbers are kept rather than skipped, so Write can re-emit them through
		// AppendExtensionData.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccount(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAccount(), source);
	}
	return instance;
}
}
}
