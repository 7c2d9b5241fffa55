/*
 * Writes and reads RemoveMergeAllianceRequest, which carries a single allianceId string as field
 * 1. Other field numbers are preserved as extension data in both directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RemoveMergeAllianceRequest instance, ProtoWriter dest)
{
	// The exact-type check stops a subclass from being written with only this type's fields.
	if (instance.GetType() != typeof(global::Lorsalio.Server.RemoveMergeAllianceRequest))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RemoveMergeAllianceRequest), instance.GetType());
	}
	string value = instance.allianceId;
	// Null omits the field, so on read allianceId keeps whatever value the new instance was
	// constructed with.
	if (value != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RemoveMergeAllianceRequest Read(global::Lorsalio.Server.RemoveMergeAllianceRequest instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveMergeAllianceRequest(), source);
			}
			string value = source.ReadString();
			// Assigned only when non-null, so an earlier value cannot be overwritten with null.
			if (value != null)
			{
				instance.allianceId = value;
			}
			continue;
		}
		// Fields other than 1 reach this point and are appended to the instance's extension data.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveMergeAllianceRequest(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RemoveMergeAllianceRequest(), source);
	}
	return instance;
}
}
}
