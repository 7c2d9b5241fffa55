/*
 * Writes and reads ReleaseCommander, whose one known member cardId travels as field 1 in zigzag
 * form. Write emits the field even when it is zero, then appends stored extension data. Read
 * parses until the header reader returns 0 and keeps unknown fields as extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.ReleaseCommander instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.ReleaseCommander))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ReleaseCommander), instance.GetType());
	}
	int value = instance.cardId;
	// SignedVariant zigzag-encodes, so -1 goes out as varint 1 in a single byte; Read must hint
	// the same wire type to decode it.
	ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
	ProtoWriter.WriteInt32(value, dest);
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.ReleaseCommander Read(global::Lorsalio.Server.ReleaseCommander instance, ProtoReader source)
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
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseCommander(), source);
			}
			source.Hint(WireType.SignedVariant);
			int value = source.ReadInt32();
			instance.cardId = value;
			continue;
		}
		}
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseCommander(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseCommander(), source);
	}
	return instance;
}
}
}
