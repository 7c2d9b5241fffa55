/*
 * Serializes RequestActivateBallistaInterception, whose only known member is the entityId string
 * in field 1; other fields round-trip through extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RequestActivateBallistaInterception instance, ProtoWriter dest)
{
	// Rejects subclasses, because extra members would not be written.
	if (instance.GetType() != typeof(global::Lorsalio.Server.RequestActivateBallistaInterception))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestActivateBallistaInterception), instance.GetType());
	}
	string value = instance.entityId;
	// A null entityId writes nothing, so a reader keeps entityId as the new instance was
	// constructed.
	if (value != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RequestActivateBallistaInterception Read(global::Lorsalio.Server.RequestActivateBallistaInterception instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestActivateBallistaInterception(), source);
			}
			string value = source.ReadString();
			// Assigned only when non-null, so an existing value is never replaced with null.
			if (value != null)
			{
				instance.entityId = value;
			}
			continue;
		}
		// Any field other than 1 is stored here, and the instance is created first so it has
		// somewhere to go.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestActivateBallistaInterception(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestActivateBallistaInterception(), source);
	}
	return instance;
}
}
}
