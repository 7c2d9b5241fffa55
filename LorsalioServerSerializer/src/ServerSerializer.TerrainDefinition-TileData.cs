/*
 * Converts TerrainDefinition, TerrainLevel and TileData objects to and from the protobuf wire
 * format through protobuf-net's ProtoWriter and ProtoReader. Each Write method rejects subclasses,
 * then emits the scalar members in field-number order. Apart from TerrainDefinition.type, it skips
 * any scalar that holds its default. It then writes each list element as its own length-delimited
 * sub-message, passing it to the Write overload for the element's type, and finally re-emits
 * unknown fields kept as extension data. Each Read method loops over field headers, creates its
 * object only when the first field arrives, and reads runs of repeated sub-messages through the
 * matching Read overload.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace Lorsalio
{
  public sealed partial class ServerSerializer : global::ProtoBuf.Meta.TypeModel
    {
		private static void Write(global::Lorsalio.Server.TerrainDefinition obj, global::ProtoBuf.ProtoWriter writer)
		{
			// An exact runtime type match is required because this method knows only the fields
			// declared on TerrainDefinition. Fields added by a derived type would be silently
			// dropped, so ThrowUnexpectedSubtype is raised instead of writing a partial message.
			if((object) obj.GetType() != (object) typeof(global::Lorsalio.Server.TerrainDefinition)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TerrainDefinition), obj.GetType());
			int num = default;
			int num2 = default;
			float num3 = default;
			float num4 = default;
			int num5 = default;
			bool num6 = default;
			bool num7 = default;
			int num8 = default;
			System.Collections.Generic.List<global::Lorsalio.Server.Image> variants;
			System.Collections.Generic.List<global::Lorsalio.Server.Sfx> sfx;
			System.Collections.Generic.List<global::Lorsalio.Server.Label> label;
			System.Collections.Generic.List<global::Lorsalio.Server.TerrainLevel> levels;
			System.Collections.Generic.List<global::Lorsalio.Server.Loot> loot;
			// Field 1 is written even when type is zero, so it is always present on the wire. It
			// uses SignedVariant, which is zigzag encoding: -1 becomes 1 and 1 becomes 2, so small
			// negative values stay short. Read must hint the same wire type to decode it
			// correctly.
			num = obj.type;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			num2 = obj.variants;
			// Zero is not written, so a reader that never sees field 2 leaves variants at whatever
			// value the constructor gives it. The fields below use the same skip rule, each
			// against its own default.
			if (num2 != 0)
			{
				// Plain Variant is not zigzag, so a negative int here is written as a full
				// ten-byte varint rather than a short one.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
			}
			num3 = obj.chance;
			// The comparison is with 0f. Because -0f equals 0f, negative zero is also omitted,
			// while NaN is unequal to 0f and is written.
			if (num3 != default(float))
			{
				// Fixed32 stores the float as four raw bytes, which matches the ReadSingle call
				// for field 3 in Read.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(num3, writer);
			}
			num4 = obj.travelCost;
			if (num4 != default(float))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, writer);
				global::ProtoBuf.ProtoWriter.WriteSingle(num4, writer);
			}
			num5 = obj.level;
			if (num5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
			}
			num6 = obj.traversable;
			// Booleans are written only when true, so false and absent mean the same thing to a
			// reader.
			if (num6)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(num6, writer);
			}
			num7 = obj.contiguous;
			if (num7)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(num7, writer);
			}
			num8 = obj.reignCost;
			if (num8 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
			}
			// The list taken from obj.image is the one written under field 9, despite the name of
			// the local that holds it.
			variants = obj.image;
			if (variants != null)
			{
				// Every element gets its own field-9 header, so the list is a run of repeated
				// non-packed entries. A null list and an empty list both produce no bytes and
				// cannot be told apart after a round trip.
				foreach (global::Lorsalio.Server.Image elem in variants)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
					// StartSubItem opens a length-delimited frame for the element. The returned
					// token must be handed to the matching EndSubItem so the frame is closed and
					// the writer returns to the outer message.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
					// Overload resolution on the static type Image selects the Image serializer,
					// which writes the element's own fields inside the open frame.
					Write(elem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			sfx = obj.sfx;
			if (sfx != null)
			{
				foreach (global::Lorsalio.Server.Sfx elem2 in sfx)
				{
					// Sfx elements follow the same per-element framing as field 9, under field
					// number 10.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(elem2, writer);
					Write(elem2, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
			label = obj.label;
			if (label != null)
			{
				foreach (global::Lorsalio.Server.Label elem3 in label)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(elem3, writer);
					Write(elem3, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
				}
			}
			levels = obj.levels;
			if (levels != null)
			{
				foreach (global::Lorsalio.Server.TerrainLevel elem4 in levels)
				{
					// TerrainLevel elements are written by the TerrainLevel Write method, which in
					// turn nests EffectDefinition sub-messages, giving two levels of framing.
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(elem4, writer);
					Write(elem4, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
				}
			}
			loot = obj.loot;
			if (loot != null)
			{
				foreach (global::Lorsalio.Server.Loot elem5 in loot)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoWriter.StartSubItem(elem5, writer);
					Write(elem5, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token5, writer);
				}
			}
			// Fields that Read stored as extension data because it did not recognise their numbers
			// are written back out here. This lets unknown fields survive a read-then-write round
			// trip.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// When obj is null, a new TerrainDefinition is created as soon as the first field is seen.
		/// When obj is supplied, fields are applied onto that existing instance.
		/// </summary>
		private static global::Lorsalio.Server.TerrainDefinition Read(global::Lorsalio.Server.TerrainDefinition obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item frame, which
			// is what ends this loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int num;
				float num2;
				System.Collections.Generic.List<global::Lorsalio.Server.Image> list;
				System.Collections.Generic.List<global::Lorsalio.Server.Sfx> list2;
				System.Collections.Generic.List<global::Lorsalio.Server.Label> list3;
				System.Collections.Generic.List<global::Lorsalio.Server.TerrainLevel> list4;
				System.Collections.Generic.List<global::Lorsalio.Server.Loot> list5;
				switch (field)
				{
				case 1:
					// Every case repeats this lazy creation, so the object exists no matter which
					// field number arrives first.
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj = new global::Lorsalio.Server.TerrainDefinition();
						// NoteObject registers the newly created instance with the reader before
						// any of its fields are filled.
						global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
						obj = newobj;
					}
					// The hint makes ReadInt32 undo the zigzag encoding that Write used for field
					// 1. Without it, -1 would be read back as 1.
					reader.Hint(global::ProtoBuf.WireType.SignedVariant);
					num = reader.ReadInt32();
					obj.type = num;
					break;
				case 2:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj2 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj2, reader);
						obj = newobj2;
					}
					num = reader.ReadInt32();
					obj.variants = num;
					break;
				case 3:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj3 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj3, reader);
						obj = newobj3;
					}
					// Fields 3 and 4 use ReadSingle to match the Fixed32 encoding that Write
					// produced.
					num2 = reader.ReadSingle();
					obj.chance = num2;
					break;
				case 4:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj4 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj4, reader);
						obj = newobj4;
					}
					num2 = reader.ReadSingle();
					obj.travelCost = num2;
					break;
				case 5:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj5 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj5, reader);
						obj = newobj5;
					}
					num = reader.ReadInt32();
					obj.level = num;
					break;
				case 6:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj6 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj6, reader);
						obj = newobj6;
					}
					bool flag = reader.ReadBoolean();
					obj.traversable = flag;
					break;
				}
				case 7:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj7 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj7, reader);
						obj = newobj7;
					}
					bool flag = reader.ReadBoolean();
					obj.contiguous = flag;
					break;
				}
				case 8:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj8 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj8, reader);
						obj = newobj8;
					}
					num = reader.ReadInt32();
					obj.reignCost = num;
					break;
				case 9:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj9 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj9, reader);
						obj = newobj9;
					}
					list = obj.image;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::Lorsalio.Server.Image>();
					}
					// The current field number is saved so the do-while loop can keep reading
					// consecutive field-9 headers. For example, with fields 9, 9, 9, 10 on the
					// wire, three Images are read here and field 10 is left for the outer loop.
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// A null target makes the Image reader build a fresh instance for each
						// element, rather than filling an existing one.
						global::Lorsalio.Server.Image item = Read((global::Lorsalio.Server.Image)null, reader);
						// EndSubItem closes the frame opened by StartSubItem, so the reader
						// resumes right after this element's bytes.
						global::ProtoBuf.ProtoReader.EndSubItem(token13, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				case 10:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj10 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj10, reader);
						obj = newobj10;
					}
					list2 = obj.sfx;
					if (list2 == null)
					{
						list2 = new System.Collections.Generic.List<global::Lorsalio.Server.Sfx>();
					}
					// Sfx entries under field 10 are gathered with the same run-reading loop as
					// field 9.
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token11 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Lorsalio.Server.Sfx item2 = Read((global::Lorsalio.Server.Sfx)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token11, reader);
						list2.Add(item2);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				case 11:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj11 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj11, reader);
						obj = newobj11;
					}
					list3 = obj.label;
					if (list3 == null)
					{
						list3 = new System.Collections.Generic.List<global::Lorsalio.Server.Label>();
					}
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Lorsalio.Server.Label item3 = Read((global::Lorsalio.Server.Label)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token9, reader);
						list3.Add(item3);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				case 12:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj12 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj12, reader);
						obj = newobj12;
					}
					list4 = obj.levels;
					if (list4 == null)
					{
						list4 = new System.Collections.Generic.List<global::Lorsalio.Server.TerrainLevel>();
					}
					// Each TerrainLevel element is decoded by the TerrainLevel Read method, which
					// handles its nested effects in the same way.
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Lorsalio.Server.TerrainLevel item4 = Read((global::Lorsalio.Server.TerrainLevel)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token7, reader);
						list4.Add(item4);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				case 13:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj13 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj13, reader);
						obj = newobj13;
					}
					list5 = obj.loot;
					if (list5 == null)
					{
						list5 = new System.Collections.Generic.List<global::Lorsalio.Server.Loot>();
					}
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Lorsalio.Server.Loot item5 = Read((global::Lorsalio.Server.Loot)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token5, reader);
						list5.Add(item5);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				// Any field number without a case is kept as extension data on obj instead of
				// failing. The AppendExtensionData call at the end of Write then re-emits it.
				default:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainDefinition newobj14 = new global::Lorsalio.Server.TerrainDefinition();
						global::ProtoBuf.ProtoReader.NoteObject(newobj14, reader);
						obj = newobj14;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// Empty input, or a frame with no fields, still yields a fresh default instance rather
			// than null.
			if (obj == null)
			{
				global::Lorsalio.Server.TerrainDefinition newobj15 = new global::Lorsalio.Server.TerrainDefinition();
				global::ProtoBuf.ProtoReader.NoteObject(newobj15, reader);
				obj = newobj15;
			}
			return obj;
		}
		private static void Write(global::Lorsalio.Server.TerrainLevel obj, global::ProtoBuf.ProtoWriter writer)
		{
			// The same exact-type guard as for TerrainDefinition applies, so a subclass of
			// TerrainLevel raises an exception rather than being partly serialized.
			if((object) obj.GetType() != (object) typeof(global::Lorsalio.Server.TerrainLevel)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TerrainLevel), obj.GetType());
			int num = default;
			System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition> effects;
			num = obj.level;
			// A zero level is omitted, and unlike TerrainDefinition.type it is encoded as a plain
			// Variant without zigzag.
			if (num != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
			effects = obj.effects;
			if (effects != null)
			{
				// Each EffectDefinition is framed under field 2 and written by its own serializer.
				foreach (global::Lorsalio.Server.EffectDefinition elem in effects)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
					Write(elem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// This follows the same pattern as the TerrainDefinition reader: the object is created
		/// lazily, repeated field 2 is read in runs, and unknown fields go to extension data.
		/// </summary>
		private static global::Lorsalio.Server.TerrainLevel Read(global::Lorsalio.Server.TerrainLevel obj, global::ProtoBuf.ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				int num;
				System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition> list;
				switch (field)
				{
				case 1:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainLevel newobj = new global::Lorsalio.Server.TerrainLevel();
						global::ProtoBuf.ProtoReader.NoteObject(newobj, reader);
						obj = newobj;
					}
					// There is no SignedVariant hint here, which matches the plain Variant
					// encoding that Write uses for level.
					num = reader.ReadInt32();
					obj.level = num;
					break;
				case 2:
				{
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainLevel newobj2 = new global::Lorsalio.Server.TerrainLevel();
						global::ProtoBuf.ProtoReader.NoteObject(newobj2, reader);
						obj = newobj2;
					}
					list = obj.effects;
					if (list == null)
					{
						list = new System.Collections.Generic.List<global::Lorsalio.Server.EffectDefinition>();
					}
					// Consecutive field-2 headers are consumed in one loop. A later, non-adjacent
					// field-2 run re-enters this case.
					num = reader.FieldNumber;
					do
					{
						global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						global::Lorsalio.Server.EffectDefinition item = Read((global::Lorsalio.Server.EffectDefinition)null, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(num));
					break;
				}
				default:
					if (obj == null)
					{
						global::Lorsalio.Server.TerrainLevel newobj3 = new global::Lorsalio.Server.TerrainLevel();
						global::ProtoBuf.ProtoReader.NoteObject(newobj3, reader);
						obj = newobj3;
					}
					reader.AppendExtensionData(obj);
					break;
				}
			}
			// A TerrainLevel with no fields on the wire still comes back as a new default
			// instance.
			if (obj == null)
			{
				global::Lorsalio.Server.TerrainLevel newobj4 = new global::Lorsalio.Server.TerrainLevel();
				global::ProtoBuf.ProtoReader.NoteObject(newobj4, reader);
				obj = newobj4;
			}
			return obj;
		}
		/// <summary>
		/// Field numbering for TileData starts at 2, and field 1 is never written by this method.
		/// </summary>
		private static void Write(global::Lorsalio.Server.TileData obj, global::ProtoBuf.ProtoWriter writer)
		{
			// As with the other types, the exact runtime type must be TileData, or
			// ThrowUnexpectedSubtype is raised.
			if((object) obj.GetType() != (object) typeof(global::Lorsalio.Server.TileData)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Lorsalio.Server.TileData), obj.GetType());
			int num = default;
			int num2 = default;
			string text = default;
			bool flag = default;
			int num4 = default;
			long num5 = default;
			bool flag2 = default;
			bool flag3 = default;
			bool flag4 = default;
			long num6 = default;
			long num7 = default;
			bool flag5 = default;
			bool flag6 = default;
			int num8 = default;
			long num9 = default;
			long num10 = default;
			string text2 = default;
			bool flag7 = default;
			global::Lorsalio.Server.Coord position;
			System.Collections.Generic.List<global::Lorsalio.Server.BaseTileData> bases;
			global::Lorsalio.Server.Coord largeBuildingPosition;
			position = obj.position;
			// A null position writes nothing, so the reader will not set position at all.
			if(position != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(position, writer);
				// The Coord overload writes the coordinate inside the length-delimited frame
				// opened just above it.
				Write(position, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			num = obj.terrainType;
			if (num != 0)
			{
				// terrainType uses zigzag and is skipped when zero. For example, -2 is encoded as
				// 3, while 0 produces no bytes.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
			}
			num2 = obj.playerIdIndex;
			if (num2 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
			}
			bases = obj.bases;
			if(bases != null)
			{
				// Each BaseTileData entry becomes its own framed field-5 sub-message. A null or
				// empty bases list writes nothing.
				foreach(global::Lorsalio.Server.BaseTileData elem in bases)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(elem, writer);
					Write(elem, writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
				}
			}
			// A string is written only when it is non-null and also not equal to the empty
			// literal, so both cases read back as an absent field.
			text = obj.extra;
			if(text != null)
			{
				if (!string.Equals(text, ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(text, writer);
				}
			}
			flag = obj.isProtected;
			if (flag)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
			}
			num4 = obj.degradationLevel;
			if (num4 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
			}
			// Long values use WriteInt64 as a non-zigzag varint and are skipped when zero. The
			// same applies to fields 13, 15, 19 and 20.
			num5 = obj.buildingTimeEnd;
			if (num5 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num5, writer);
			}
			flag2 = obj.teleportingTo;
			if (flag2)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag2, writer);
			}
			flag3 = obj.teleportingFrom;
			if (flag3)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag3, writer);
			}
			flag4 = obj.isLargeBuilding;
			if (flag4)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag4, writer);
			}
			num6 = obj.teleportTimeEnd;
			if (num6 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num6, writer);
			}
			// largeBuildingPosition is a second Coord, serialized the same way as position but
			// under field 14.
			largeBuildingPosition = obj.largeBuildingPosition;
			if(largeBuildingPosition != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(largeBuildingPosition, writer);
				Write(largeBuildingPosition, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, writer);
			}
			num7 = obj.releaseTimerEnd;
			if (num7 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num7, writer);
			}
			flag5 = obj.isBeingReleased;
			if (flag5)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag5, writer);
			}
			flag6 = obj.isDemolishingBuilding;
			if (flag6)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag6, writer);
			}
			num8 = obj.fieldHP;
			if (num8 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
			}
			num9 = obj.lastHPUpdateTime;
			if (num9 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num9, writer);
			}
			num10 = obj.captureDate;
			if (num10 != 0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(num10, writer);
			}
			// protectionPrivacyId follows the same null-or-empty skip rule as extra, under field
			// 21.
			text2 = obj.protectionPrivacyId;
			if(text2 != null)
			{
				if (!string.Equals(text2, ""))
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(text2, writer);
				}
			}
			flag7 = obj.canTeleportTo;
			if (flag7)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteBoolean(flag7, writer);
			}
			// Unknown fields carried on the TileData instance are appended after field 22, so they
			// are preserved when the object is written again.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
	}
}

#pragma warning restore CS1591, CS0612, CS3021
