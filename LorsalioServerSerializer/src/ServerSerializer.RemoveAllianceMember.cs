/*
 * Writes and reads RemoveAllianceMember, a message holding the removePlayerId string as field 1.
 * Unknown fields are stored as extension data on read and appended again on write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RemoveAllianceMember instance, ProtoWriter dest)
{
	// Rejects subclasses, since only this type's declared fields would reach the stream.
	if (instance.GetType() != typeof(global::Lorsalio.Server.RemoveAllianceMember))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RemoveAllianceMember), instance.GetType());
	}
	string value = instance.removePlayerId;
	// Null skips field 1 entirely, and an empty string is still written as a zero-length field.
	if (value != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RemoveAllianceMember Read(global::Lorsalio.Server.RemoveAllianceMember instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAllianceMember(), source);
			}
			string value = source.ReadString();
			// The string is assigned only when non-null, so a null result keeps the current value.
			if (value != null)
			{
				instance.removePlayerId = value;
			}
			continue;
		}
		// Any other field number lands here and is kept so that a later Write does not lose it.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAllianceMember(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveAllianceMember(), source);
	}
	return instance;
}
}
}
