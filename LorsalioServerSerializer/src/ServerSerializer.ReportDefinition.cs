/*
 * Writes and reads ReportDefinition: a reportType integer as field 1, a repeated Label list as
 * field 2 and a repeated Image list as field 3. Each list item is a length-prefixed sub-message
 * produced by the type's own Write overload and parsed by its Read overload with a null instance.
 * Unknown fields pass through as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.ReportDefinition instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.ReportDefinition))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.ReportDefinition), instance.GetType());
	}
	int value = instance.reportType;
	// reportType uses plain Variant, not zigzag, so 3 is one byte while a negative value takes
	// ten; Read hints Variant to match.
	ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
	ProtoWriter.WriteInt32(value, dest);
	// Each Label becomes a separate field-2 entry, and a null list writes nothing.
	List<global::Lorsalio.Server.Label> value2 = instance.label;
	if (value2 != null)
	{
		List<global::Lorsalio.Server.Label> collection = value2;
		foreach (global::Lorsalio.Server.Label item in collection)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}
	// Images follow all Labels, each as its own field-3 sub-message.
	List<global::Lorsalio.Server.Image> value3 = instance.image;
	if (value3 != null)
	{
		List<global::Lorsalio.Server.Image> collection2 = value3;
		foreach (global::Lorsalio.Server.Image item2 in collection2)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(item2, dest);
			Write(item2, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.ReportDefinition Read(global::Lorsalio.Server.ReportDefinition instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		int field2;
		switch (field)
		{
		case 1:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReportDefinition(), source);
			}
			source.Hint(WireType.Variant);
			int value = source.ReadInt32();
			instance.reportType = value;
			continue;
		}
		case 2:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReportDefinition(), source);
			}
			List<global::Lorsalio.Server.Label> list = instance.label;
			if (list == null)
			{
				list = new List<global::Lorsalio.Server.Label>();
			}
			// TryReadFieldHeader(field2) keeps looping while the next header is also field 2, so a
			// run of consecutive entries is read in one pass.
			field2 = source.FieldNumber;
			do
			{
				List<global::Lorsalio.Server.Label> list2 = list;
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				global::Lorsalio.Server.Label value2 = Read((global::Lorsalio.Server.Label)null, source);
				ProtoReader.EndSubItem(token2, source);
				list2.Add(value2);
			}
			while (source.TryReadFieldHeader(field2));
			continue;
		}
		case 3:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReportDefinition(), source);
			}
			List<global::Lorsalio.Server.Image> list = instance.image;
			if (list == null)
			{
				list = new List<global::Lorsalio.Server.Image>();
			}
			field2 = source.FieldNumber;
			do
			{
				List<global::Lorsalio.Server.Image> list2 = list;
				SubItemToken token = ProtoReader.StartSubItem(source);
				// A null instance is passed, so each Image is constructed by its own reader before
				// being added.
				global::Lorsalio.Server.Image value3 = Read((global::Lorsalio.Server.Image)null, source);
				ProtoReader.EndSubItem(token, source);
				list2.Add(value3);
			}
			while (source.TryReadFieldHeader(field2));
			continue;
		}
		}
		// Unmatched field numbers are appended to extension data, and Write re-emits them after
		// the lists.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReportDefinition(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReportDefinition(), source);
	}
	return instance;
}
}
}
