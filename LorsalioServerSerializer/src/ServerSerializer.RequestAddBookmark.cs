/*
 * Writes and reads RequestAddBookmark, which has a zigzag-encoded type integer as field 1 and two
 * optional strings, bookmarkName and data, as fields 2 and 3. Write always emits type and emits
 * each string only when non-null. Read fills whichever fields appear, in any order, and keeps
 * unknown ones as extension data.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static void Write(global::Lorsalio.Server.RequestAddBookmark instance, ProtoWriter dest)
{
	if (instance.GetType() != typeof(global::Lorsalio.Server.RequestAddBookmark))
	{
		TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.RequestAddBookmark), instance.GetType());
	}
	int value = instance.type;
	// Written even when zero. Example: type 1 zigzags to 2, giving bytes 0x08 0x02.
	ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
	ProtoWriter.WriteInt32(value, dest);
	string value2 = instance.bookmarkName;
	// Null strings are left out entirely, and a reader then keeps the constructed value.
	if (value2 != null)
	{
		ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
		ProtoWriter.WriteString(value2, dest);
	}
	string value3 = instance.data;
	if (value3 != null)
	{
		ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
		ProtoWriter.WriteString(value3, dest);
	}
	ProtoWriter.AppendExtensionData(instance, dest);
}
private static global::Lorsalio.Server.RequestAddBookmark Read(global::Lorsalio.Server.RequestAddBookmark instance, ProtoReader source)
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
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestAddBookmark(), source);
			}
			// Matches the writer's SignedVariant so that the zigzag value is decoded back to its
			// signed form.
			source.Hint(WireType.SignedVariant);
			int value = source.ReadInt32();
			instance.type = value;
			continue;
		}
		case 2:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestAddBookmark(), source);
			}
			string value2 = source.ReadString();
			// Both string cases assign only non-null results, so an earlier value survives a null.
			if (value2 != null)
			{
				instance.bookmarkName = value2;
			}
			continue;
		case 3:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestAddBookmark(), source);
			}
			string value3 = source.ReadString();
			if (value3 != null)
			{
				instance.data = value3;
			}
			continue;
		}
		// Any field number besides 1, 2 and 3 is kept as extension data for Write to append again.
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestAddBookmark(), source);
		}
		source.AppendExtensionData(instance);
	}
	// An empty message still produces a new instance rather than null.
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.RequestAddBookmark(), source);
	}
	return instance;
}
}
}
