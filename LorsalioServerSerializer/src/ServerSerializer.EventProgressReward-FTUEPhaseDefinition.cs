/*
 * Defines protobuf-net write and read routines, as part of the ServerSerializer type model, for
 * eight server message types: an event progress reward, a favourite-card toggle, file info, an
 * alliance search request and its result, a flag, a float coordinate, and the FTUE command and
 * phase definitions. Each Write emits numbered fields in ascending order and then any stored
 * unknown fields. Each Read loops over field headers and dispatches by field number. Nested
 * messages and lists call the matching Write or Read overload inside a length-delimited sub-item,
 * so a phase definition writes its command definitions and those write their labels. There is no
 * state outside the writer, reader and the instance being processed.
 */
namespace Lorsalio
{
	using global::System;
	using global::System.Collections.Generic;
	using global::ProtoBuf.Meta;
	public sealed partial class ServerSerializer : TypeModel
	{
		/// <summary>
		/// Writes an EventProgressReward as field 1 (threshold) followed by one field 2 entry per
		/// reward, each encoded as a nested ResourceAmount message.
		/// </summary>
		static private void Write(global::Lorsalio.Server.EventProgressReward instance, global::ProtoBuf.ProtoWriter writer)
		{
			// Only the exact runtime type is accepted. A subclass instance throws here before any
			// byte is written, because this routine knows only the base type's fields.
			if (instance.GetType() != typeof(global::Lorsalio.Server.EventProgressReward)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.EventProgressReward), instance.GetType());
			int threshold;
			threshold = instance.threshold;
			// Threshold is written even when it is zero. Field 1 with wire type Variant gives the
			// header byte (1 << 3) | 0 = 8, followed by the varint value, so a threshold of 150
			// takes 1 + 2 bytes.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(threshold, writer);
			// A null rewards list and an empty one produce identical output: no field 2 entries at
			// all.
			var tmpList = instance.rewards;
			if(tmpList != null)
			{
				foreach(var obj in tmpList)
				{
					// Each element repeats the header. Field 2 with wire type String
					// (length-delimited) is (2 << 3) | 2 = 0x12.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem wrap the nested Write so that the element's
					// encoded length is written as its prefix. Each token must be ended in order,
					// and only once.
					global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
					Write(obj, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(_token, writer);
				}
			}
			// Unknown fields that Read kept on this instance are written back out, so data from a
			// newer schema survives a read and write round trip.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		/// <summary>
		/// Fills the given instance, or creates one if null, from fields until ReadFieldHeader
		/// returns 0, which happens at the end of the stream or of the enclosing sub-item.
		/// </summary>
		static private global::Lorsalio.Server.EventProgressReward Read(global::Lorsalio.Server.EventProgressReward instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			// Fields may arrive in any order, and a repeated scalar field simply overwrites the
			// earlier value, so the last one wins.
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						// The object is created lazily on the first field and registered with the
						// reader through NoteObject before its fields are set.
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EventProgressReward(), reader);}
						int threshold;
						threshold = reader.ReadInt32();
						instance.threshold = threshold;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EventProgressReward(), reader);}
						List<global::Lorsalio.Server.ResourceAmount> tmpList = instance.rewards;
						if(tmpList == null) {tmpList = new List<global::Lorsalio.Server.ResourceAmount>();}
						// Remembers the current field number so the loop below can keep consuming
						// elements while the next header carries the same number.
						int num = reader.FieldNumber;
						// The do/while reads one element for the header already consumed, then
						// TryReadFieldHeader takes the next header only if it matches num.
						// Otherwise it leaves that header for the outer while loop.
						do {
							global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Passing null makes the ResourceAmount Read create a fresh object for
							// every element instead of reusing one.
							global::Lorsalio.Server.ResourceAmount item = Read((global::Lorsalio.Server.ResourceAmount)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(_token, reader);
							tmpList.Add(item);
						}
						while(reader.TryReadFieldHeader(num));
						
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EventProgressReward(), reader);}
						// Any field number not listed above is stored on the instance as extension
						// data instead of being dropped.
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			// An empty message still yields a new default object, so this method never returns
			// null.
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.EventProgressReward(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes a FavouriteCard. inventoryId is emitted only when it is non-null, while
		/// addToFavourites is always written, as varint 0 or 1.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FavouriteCard instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FavouriteCard)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FavouriteCard), instance.GetType());
			string inventoryId;
			inventoryId = instance.inventoryId;
			if(inventoryId != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(inventoryId, writer);
			}
			bool addToFavourites;
			addToFavourites = instance.addToFavourites;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(addToFavourites, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		static private global::Lorsalio.Server.FavouriteCard Read(global::Lorsalio.Server.FavouriteCard instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						// Same lazy creation pattern as in the other Read methods: the first field
						// of any number creates and registers the object.
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FavouriteCard(), reader);}
						string inventoryId;
						inventoryId = reader.ReadString();
						// ReadString's result is assigned only when non-null, so the existing
						// inventoryId is left in place otherwise.
						if(inventoryId!=null) instance.inventoryId = inventoryId;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FavouriteCard(), reader);}
						bool addToFavourites;
						addToFavourites = reader.ReadBoolean();
						instance.addToFavourites = addToFavourites;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FavouriteCard(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FavouriteCard(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes FileInfo with two optional strings (name and hash) and an integer size that is
		/// skipped when zero.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FileInfo instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FileInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FileInfo), instance.GetType());
			string fileName;
			fileName = instance.fileName;
			if(fileName != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(fileName, writer);
			}
			string fileHash;
			fileHash = instance.fileHash;
			if(fileHash != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(fileHash, writer);
			}
			int sizeInBytes;
			sizeInBytes = instance.sizeInBytes;
			// A size of 0 writes nothing, so a reader sees the field as absent and keeps whatever
			// value its new object starts with. A size of 2048 writes header 24 ((3 << 3) | 0)
			// followed by a two-byte varint.
			if(instance.sizeInBytes != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(sizeInBytes, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		static private global::Lorsalio.Server.FileInfo Read(global::Lorsalio.Server.FileInfo instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FileInfo(), reader);}
						string fileName;
						fileName = reader.ReadString();
						// Strings are assigned only when ReadString returns non-null, so an
						// existing value is not replaced by null.
						if(fileName!=null) instance.fileName = fileName;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FileInfo(), reader);}
						string fileHash;
						fileHash = reader.ReadString();
						if(fileHash!=null) instance.fileHash = fileHash;
						continue;
					}
					case 3:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FileInfo(), reader);}
						int sizeInBytes;
						sizeInBytes = reader.ReadInt32();
						// Plain Variant decoding, with no Hint call, is used here because Write
						// used WireType.Variant for this field.
						instance.sizeInBytes = sizeInBytes;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FileInfo(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FileInfo(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes the alliance search request, which has a single optional name string in field 1.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FindAlliancesRequest instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FindAlliancesRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FindAlliancesRequest), instance.GetType());
			string name;
			name = instance.name;
			if(name != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(name, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		static private global::Lorsalio.Server.FindAlliancesRequest Read(global::Lorsalio.Server.FindAlliancesRequest instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesRequest(), reader);}
						string name;
						name = reader.ReadString();
						// A null result from ReadString leaves the existing name untouched.
						if(name!=null) instance.name = name;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesRequest(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesRequest(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes each alliance in the result as a separate field 1 entry holding a nested
		/// AllianceDefinition message.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FindAlliancesResult instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FindAlliancesResult)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FindAlliancesResult), instance.GetType());
			var tmpList = instance.alliances;
			if(tmpList != null)
			{
				foreach(var obj in tmpList)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
					// Overload resolution picks the AllianceDefinition Write, which is not among
					// this type's routines but is part of the same partial ServerSerializer.
					Write(obj, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(_token, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		/// <summary>
		/// Reads repeated field 1 entries, each one a length-delimited AllianceDefinition.
		/// </summary>
		static private global::Lorsalio.Server.FindAlliancesResult Read(global::Lorsalio.Server.FindAlliancesResult instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesResult(), reader);}
						List<global::Lorsalio.Server.AllianceDefinition> tmpList = instance.alliances;
						if(tmpList == null) {tmpList = new List<global::Lorsalio.Server.AllianceDefinition>();}
						int num = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each element gets its own new object because null is passed in as
							// the instance.
							global::Lorsalio.Server.AllianceDefinition item = Read((global::Lorsalio.Server.AllianceDefinition)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(_token, reader);
							tmpList.Add(item);
						}
						while(reader.TryReadFieldHeader(num));
						
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesResult(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FindAlliancesResult(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes a Flag with its type as a zigzag-encoded signed varint and its boolean value as a
		/// plain varint. Both fields are always written.
		/// </summary>
		static private void Write(global::Lorsalio.Server.Flag instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.Flag)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.Flag), instance.GetType());
			int type;
			type = instance.type;
			// SignedVariant applies zigzag encoding on the wire: 0→0, -1→1, 1→2, -2→3. A type of
			// -1 therefore takes one byte, instead of the ten that a negative int32 needs as a
			// plain varint.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			bool flagValue;
			// The instance member is value, held here in the local flagValue.
			flagValue = instance.value;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteBoolean(flagValue, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		static private global::Lorsalio.Server.Flag Read(global::Lorsalio.Server.Flag instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Flag(), reader);}
						// Hint switches decoding to zigzag so the value matches what Write
						// produced. Without it, a written -1 would read back as 1.
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int type;
						type = reader.ReadInt32();
						instance.type = type;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Flag(), reader);}
						bool flagValue;
						flagValue = reader.ReadBoolean();
						instance.value = flagValue;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Flag(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.Flag(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes a FloatCoord as two Fixed32 fields. Both are always present, zeros included, so
		/// each coordinate costs 1 header byte and 4 value bytes.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FloatCoord instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FloatCoord)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FloatCoord), instance.GetType());
			float x;
			x = instance.x;
			// Fixed32 for field 1 gives the header (1 << 3) | 5 = 13, followed by the IEEE 754
			// single in little-endian byte order.
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(x, writer);
			float y;
			y = instance.y;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, writer);
			global::ProtoBuf.ProtoWriter.WriteSingle(y, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		static private global::Lorsalio.Server.FloatCoord Read(global::Lorsalio.Server.FloatCoord instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FloatCoord(), reader);}
						float x;
						// ReadSingle reads the 4 fixed bytes that Write produced.
						x = reader.ReadSingle();
						instance.x = x;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FloatCoord(), reader);}
						float y;
						y = reader.ReadSingle();
						instance.y = y;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FloatCoord(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FloatCoord(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes FTUECommandDefinition. The type field is always written. The optional fields (two
		/// scene strings, the labels, four signed ints and a duration) are skipped when they are
		/// null, empty or equal to their default, which keeps command lists compact.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FTUECommandDefinition instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FTUECommandDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FTUECommandDefinition), instance.GetType());
			int type;
			type = instance.type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			string sceneName;
			sceneName = instance.sceneName;
			// Both null and "" are skipped, so after a round trip an empty sceneName comes back as
			// whatever the new object starts with, not necessarily "".
			if(sceneName != null && sceneName != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(sceneName, writer);
			}
			string sceneElementName;
			sceneElementName = instance.sceneElementName;
			if(sceneElementName != null && sceneElementName != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(sceneElementName, writer);
			}
			// Labels are written as repeated field 4 entries, each a nested Label message. A null
			// list writes nothing.
			var tmpList = instance.label;
			if(tmpList != null)
			{
				foreach(var obj in tmpList)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
					Write(obj, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(_token, writer);
				}
			}
			int entityType;
			entityType = instance.entityType;
			// Non-zero signed values use zigzag, for example entityType 3 is written as the single
			// byte 6. A value of 0 is skipped entirely.
			if(instance.entityType != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(entityType, writer);
			}
			int cityTileType;
			cityTileType = instance.cityTileType;
			if(instance.cityTileType != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(cityTileType, writer);
			}
			float durationSeconds;
			durationSeconds = instance.durationSeconds;
			// The != comparison treats -0.0f as equal to 0, so it is also omitted. NaN compares
			// unequal to everything, so a NaN duration is written.
			if(instance.durationSeconds != default(float))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(durationSeconds, writer);
			}
			int mapTargetIndex;
			mapTargetIndex = instance.mapTargetIndex;
			if(instance.mapTargetIndex != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(mapTargetIndex, writer);
			}
			int positionIndex;
			positionIndex = instance.positionIndex;
			if(instance.positionIndex != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(positionIndex, writer);
			}
			int questType;
			questType = instance.questType;
			if(instance.questType != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(questType, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		/// <summary>
		/// Reads FTUECommandDefinition. Fields 1, 5, 6, 8, 9 and 10 all need the SignedVariant hint
		/// to reverse the zigzag encoding applied on write.
		/// </summary>
		static private global::Lorsalio.Server.FTUECommandDefinition Read(global::Lorsalio.Server.FTUECommandDefinition instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						// This hint must stay paired with the SignedVariant header written for
						// field 1. Dropping it would decode 2 as 1 and 1 as -1.
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int type;
						type = reader.ReadInt32();
						instance.type = type;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						string sceneName;
						sceneName = reader.ReadString();
						if(sceneName!=null) instance.sceneName = sceneName;
						continue;
					}
					case 3:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						string sceneElementName;
						sceneElementName = reader.ReadString();
						if(sceneElementName!=null) instance.sceneElementName = sceneElementName;
						continue;
					}
					case 4:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						List<global::Lorsalio.Server.Label> tmpList = instance.label;
						// The new list is stored on the instance before any items are added. If
						// field 4 entries appear again later, separated by other fields, that
						// later pass finds this list and appends to it.
						if(tmpList == null) {instance.label = (tmpList = new List<global::Lorsalio.Server.Label>());}
						int num = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each Label is read inside its own sub-item, so the Label Read stops
							// at the element's length boundary.
							global::Lorsalio.Server.Label item = Read((global::Lorsalio.Server.Label)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(_token, reader);
							tmpList.Add(item);
						}
						while(reader.TryReadFieldHeader(num));
						
						continue;
					}
					case 5:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int entityType;
						entityType = reader.ReadInt32();
						instance.entityType = entityType;
						continue;
					}
					case 6:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int cityTileType;
						cityTileType = reader.ReadInt32();
						instance.cityTileType = cityTileType;
						continue;
					}
					case 7:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						float durationSeconds;
						// No hint is needed because Fixed32 is self-describing in width: the value
						// is always 4 bytes.
						durationSeconds = reader.ReadSingle();
						instance.durationSeconds = durationSeconds;
						continue;
					}
					case 8:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int mapTargetIndex;
						mapTargetIndex = reader.ReadInt32();
						instance.mapTargetIndex = mapTargetIndex;
						continue;
					}
					case 9:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int positionIndex;
						positionIndex = reader.ReadInt32();
						instance.positionIndex = positionIndex;
						continue;
					}
					case 10:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int questType;
						questType = reader.ReadInt32();
						instance.questType = questType;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUECommandDefinition(), reader);}
			return instance;
		}
		/// <summary>
		/// Writes an FTUE phase as its signed type, then each command as a nested
		/// FTUECommandDefinition, then an optional travel duration that is omitted when it equals
		/// 0.
		/// </summary>
		static private void Write(global::Lorsalio.Server.FTUEPhaseDefinition instance, global::ProtoBuf.ProtoWriter writer)
		{
			if (instance.GetType() != typeof(global::Lorsalio.Server.FTUEPhaseDefinition)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.FTUEPhaseDefinition), instance.GetType());
			int type;
			type = instance.type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
			var tmpList = instance.commands;
			if(tmpList != null)
			{
				foreach(var obj in tmpList)
				{
					// Each command is a separate length-delimited field 2 entry whose header byte
					// is 0x12. The order of the list is preserved on the wire.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoWriter.StartSubItem(obj, writer);
					// This resolves to the FTUECommandDefinition Write defined above, which in
					// turn writes any labels as further nested sub-items.
					Write(obj, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(_token, writer);
				}
			}
			float squadTravelDurationSeconds;
			squadTravelDurationSeconds = instance.squadTravelDurationSeconds;
			// As with durationSeconds, 0 and -0.0f are skipped, while any other value, NaN
			// included, is written as Fixed32 field 3 (header 29).
			if(instance.squadTravelDurationSeconds != default(float))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(squadTravelDurationSeconds, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
		}
		/// <summary>
		/// Reads an FTUE phase. Field 1 is zigzag-decoded, field 2 collects commands and field 3 is
		/// a fixed 4-byte float.
		/// </summary>
		static private global::Lorsalio.Server.FTUEPhaseDefinition Read(global::Lorsalio.Server.FTUEPhaseDefinition instance, global::ProtoBuf.ProtoReader reader)
		{
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
				switch(fieldNumber)
				{
					case 1:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUEPhaseDefinition(), reader);}
						reader.Hint(global::ProtoBuf.WireType.SignedVariant);
						int type;
						type = reader.ReadInt32();
						instance.type = type;
						continue;
					}
					case 2:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUEPhaseDefinition(), reader);}
						List<global::Lorsalio.Server.FTUECommandDefinition> tmpList = instance.commands;
						// Attaching the list to the instance first means that later,
						// non-contiguous field 2 runs extend the same commands list.
						if(tmpList == null) {instance.commands = (tmpList = new List<global::Lorsalio.Server.FTUECommandDefinition>());}
						int num = reader.FieldNumber;
						do {
							global::ProtoBuf.SubItemToken _token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each command gets a fresh instance from the FTUECommandDefinition
							// Read, limited to its own sub-item length.
							global::Lorsalio.Server.FTUECommandDefinition item = Read((global::Lorsalio.Server.FTUECommandDefinition)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(_token, reader);
							tmpList.Add(item);
						}
						while(reader.TryReadFieldHeader(num));
						
						continue;
					}
					case 3:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUEPhaseDefinition(), reader);}
						float squadTravelDurationSeconds;
						squadTravelDurationSeconds = reader.ReadSingle();
						instance.squadTravelDurationSeconds = squadTravelDurationSeconds;
						continue;
					}
					default:
					{
						if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUEPhaseDefinition(), reader);}
						reader.AppendExtensionData(instance);
						continue;
					}
				}
			// A phase message with no fields at all still produces a registered,
			// default-constructed object.
			if(instance == null) {global::ProtoBuf.ProtoReader.NoteObject(instance = new global::Lorsalio.Server.FTUEPhaseDefinition(), reader);}
			return instance;
		}
	}
}
