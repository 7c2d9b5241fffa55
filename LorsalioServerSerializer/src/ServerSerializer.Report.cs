/*
 * Serializes Report, a message mixing scalars (reportId, type, timeStamp, read), a repeated list
 * of Label sub-messages, and two optional nested messages, BattleLogReport and BaseReport. Write
 * emits fields in ascending number order and reuses the matching Write overloads, each nested item
 * framed by StartSubItem/EndSubItem as a length-prefixed message. Read dispatches on the field
 * number and recurses into the Read overloads for nested types. Field numbers the switch does not
 * handle, including 3, are kept as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.Report instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.Report))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Report), instance.GetType());
	}
	string value = instance.reportId;
	if (value != null)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
		ProtoWriter.WriteString(value, dest);
	}
	int type = instance.type;
	// type is zigzag-encoded (SignedVariant), so small negative values stay short: -3 becomes
	// varint 5.
	ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
	ProtoWriter.WriteInt32(type, dest);
	long timeStamp = instance.timeStamp;
	// timeStamp uses plain Variant, and it and read are always written even when zero or false.
	ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
	ProtoWriter.WriteInt64(timeStamp, dest);
	bool read = instance.read;
	ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
	// A boolean goes out as varint 0 or 1 after the field-5 header.
	ProtoWriter.WriteBoolean(read, dest);
	List<global::Lorsalio.Server.Label> labels = instance.labels;
	if (labels != null)
	{
		List<global::Lorsalio.Server.Label> collection = labels;
		// Each Label is written as its own field-6 entry. Repeated fields are not packed here, so
		// Read must accept consecutive headers with the same number.
		foreach (global::Lorsalio.Server.Label item in collection)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			// The token records where the length prefix goes, and EndSubItem completes it once the
			// nested Write has finished.
			SubItemToken token4 = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token4, dest);
		}
	}
	global::Lorsalio.Server.BattleLogReport battleLogReport = instance.battleLogReport;
	// A null battleLogReport or baseReport is omitted, and Read then leaves that member as
	// constructed.
	if (battleLogReport != null)
	{
		ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
		SubItemToken token = ProtoWriter.StartSubItem(battleLogReport, dest);
		Write(battleLogReport, dest);
		ProtoWriter.EndSubItem(token, dest);
	}
	global::Lorsalio.Server.BaseReport baseReport = instance.baseReport;
	if (baseReport != null)
	{
		ProtoWriter.WriteFieldHeader(8, WireType.String, dest);
		SubItemToken token2 = ProtoWriter.StartSubItem(baseReport, dest);
		Write(baseReport, dest);
		ProtoWriter.EndSubItem(token2, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.Report Read(global::Lorsalio.Server.Report instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		// field2 holds the field number for the repeated-item loops below.
		int field2;
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			string value = source.ReadString();
			if (value != null)
			{
				instance.reportId = value;
			}
			continue;
		case 2:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			source.Hint(WireType.SignedVariant);
			int type = source.ReadInt32();
			instance.type = type;
			continue;
		}
		case 4:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			long timeStamp = source.ReadInt64();
			instance.timeStamp = timeStamp;
			continue;
		}
		case 5:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			bool read = source.ReadBoolean();
			instance.read = read;
			continue;
		}
		case 6:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			List<global::Lorsalio.Server.Label> list = instance.labels;
			if (list == null)
			{
				list = new List<global::Lorsalio.Server.Label>();
			}
			// The current field number is captured so that TryReadFieldHeader consumes the next
			// header only when it repeats this same field.
			field2 = source.FieldNumber;
			do
			{
				List<global::Lorsalio.Server.Label> list2 = list;
				SubItemToken token3 = ProtoReader.StartSubItem(source);
				// A null instance is passed, so each Label is built fresh by its own Read and
				// appended.
				global::Lorsalio.Server.Label value5 = Read((global::Lorsalio.Server.Label)null, source);
				ProtoReader.EndSubItem(token3, source);
				list2.Add(value5);
			}
			while (source.TryReadFieldHeader(field2));
			continue;
		}
		case 7:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			// The existing nested object is passed in, and the result replaces it only when it is
			// non-null.
			global::Lorsalio.Server.BattleLogReport battleLogReport = instance.battleLogReport;
			SubItemToken token4 = ProtoReader.StartSubItem(source);
			global::Lorsalio.Server.BattleLogReport value3 = Read(battleLogReport, source);
			ProtoReader.EndSubItem(token4, source);
			global::Lorsalio.Server.BattleLogReport value2 = value3;
			if (value2 != null)
			{
				instance.battleLogReport = value2;
			}
			continue;
		}
		case 8:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
			}
			global::Lorsalio.Server.BaseReport baseReport = instance.baseReport;
			SubItemToken token2 = ProtoReader.StartSubItem(source);
			global::Lorsalio.Server.BaseReport value3 = Read(baseReport, source);
			ProtoReader.EndSubItem(token2, source);
			global::Lorsalio.Server.BaseReport value2 = value3;
			if (value2 != null)
			{
				instance.baseReport = value2;
			}
			continue;
		}
		}
		// Reached for any field number not matched above; the value is stored as extension data
		// rather than discarded.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Report(), source);
	}
	return instance;
}
}
}
