/*
 * Serializes RemoveExpiredGifts, a message with no known fields. Write emits only stored extension
 * data, and Read stores every incoming field as extension data.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RemoveExpiredGifts instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.RemoveExpiredGifts))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RemoveExpiredGifts), instance.GetType());
	}
	// Nothing else is written, so an instance without extension data produces an empty message.
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RemoveExpiredGifts Read(global::Lorsalio.Server.RemoveExpiredGifts instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		// No switch is needed here: every field header counts as unknown, and the instance is
		// created before its first one is stored.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveExpiredGifts(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveExpiredGifts(), source);
	}
	return instance;
}
}
}
