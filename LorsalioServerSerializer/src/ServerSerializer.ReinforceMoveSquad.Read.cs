/*
 * Reads a ReinforceMoveSquad message from a protobuf-net stream, filling squadId from field 1 and
 * destination from the nested message in field 2. Any other field number is stored as extension
 * data. The instance is created on the first field, or at the end if there are none, so the method
 * never returns null.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using global::Lorsalio.Server;
namespace Lorsalio {
public sealed partial class ServerSerializer : TypeModel {
private static global::Lorsalio.Server.ReinforceMoveSquad Read(global::Lorsalio.Server.ReinforceMoveSquad instance, ProtoReader source)
{
	int field;
	while ((field = source.ReadFieldHeader()) > 0)
	{
		switch (field)
		{
		case 1:
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReinforceMoveSquad(), source);
			}
			string value = source.ReadString();
			if (value != null)
			{
				instance.squadId = value;
			}
			continue;
		case 2:
		{
			if (instance == null)
			{
				ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReinforceMoveSquad(), source);
			}
			SubItemToken token = ProtoReader.StartSubItem(source);
			// The current destination is handed to the nested reader, and the result replaces the
			// field only when it is non-null.
			global::Lorsalio.Server.Coord value3 = Read(instance.destination, source);
			ProtoReader.EndSubItem(token, source);
			global::Lorsalio.Server.Coord value2 = value3;
			if (value2 != null)
			{
				instance.destination = value2;
			}
			continue;
		}
		}
		if (instance == null)
		{
			ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReinforceMoveSquad(), source);
		}
		source.AppendExtensionData(instance);
	}
	if (instance == null)
	{
		ProtoReader.NoteObject(instance = new global::Lorsalio.Server.ReinforceMoveSquad(), source);
	}
	return instance;
}
}
}
