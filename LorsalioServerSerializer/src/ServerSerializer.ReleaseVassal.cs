/*
 * Serializes ReleaseVassal, which carries a single vassalId string as field 1 and passes other
 * fields through as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.ReleaseVassal instance, ProtoWriter dest)
{
	// Only the exact type is accepted, because a subclass would be written with this type's fields
	// alone.
	if (instance.GetType() != typeof(global::Lorsalio.Server.ReleaseVassal))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ReleaseVassal), instance.GetType());
	}
	string value = instance.vassalId;
	// A null vassalId writes no field at all, so a reader leaves vassalId as the new instance was
	// constructed.
	if (value != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.ReleaseVassal Read(global::Lorsalio.Server.ReleaseVassal instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseVassal(), source);
			}
			string value = source.ReadString();
			if (value != null)
			{
				instance.vassalId = value;
			}
			continue;
		}
		// Reached for any field other than 1. Creating the instance first gives the extension data
		// an object to attach to.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseVassal(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReleaseVassal(), source);
	}
	return instance;
}
}
}
